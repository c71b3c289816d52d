using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

public class ModeloApresentacaoConfiguracaoSecaoManual : ModeloApresentacao<IdentidadeTipoControlador, Void>
{
}
