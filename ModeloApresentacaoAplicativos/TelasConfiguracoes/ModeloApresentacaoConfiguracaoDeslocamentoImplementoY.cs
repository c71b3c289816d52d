using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

public partial class ModeloApresentacaoConfiguracaoDeslocamentoImplementoY : ModeloApresentacao<IdentidadeTipoControlador[], Void>
{
    [ObservableProperty]
    private bool isSalvarEnabled;

    public event Action<double>? InicializarDeslocamento;

    public IRelayCommand<float> ComandoSalvar { get; } = new RelayCommand<float>(_ => { });

    public Task<bool> TaskSalvarDeslocamentoImplemento(float distancia) => Task.FromResult(InicializarDeslocamento is null);
}
