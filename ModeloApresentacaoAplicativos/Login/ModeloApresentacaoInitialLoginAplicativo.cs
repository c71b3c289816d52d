using Solribex.Dominio.Mensagens.ModuloOperacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login;

public class ModeloApresentacaoInitialLoginAplicativo : ModeloApresentacao<IdentidadeAplicativo, IdentidadeSessaoDoDispositivo>
{
}
