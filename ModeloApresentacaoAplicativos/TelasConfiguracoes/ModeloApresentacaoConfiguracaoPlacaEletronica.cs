using CommunityToolkit.Mvvm.Input;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

public class ModeloApresentacaoConfiguracaoPlacaEletronica : ModeloApresentacao<Void, Void>
{
    public IRelayCommand ComandoAlterarConfiguracao { get; } = new RelayCommand(() => { });
}
