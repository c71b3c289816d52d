using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

public class ModeloApresentacaoConfiguracoesGps : ModeloApresentacao<IdentidadeAplicativo, Void>
{
    public IRelayCommand ComandoSalvar { get; } = new RelayCommand(() => { });
}
