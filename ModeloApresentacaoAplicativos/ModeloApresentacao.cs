using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos;

/// <summary>
/// Opens screens: the one registered for <typeparamref name="TModelo"/> is shown, presented with the
/// input, and the previous screen comes back when it concludes.
/// </summary>
public interface INavegacao
{
    /// <summary>There is a screen under the current one, to which Voltar returns.</summary>
    bool PodeVoltar { get; }

    Task<TSaida?> Abrir<TModelo, TEntrada, TSaida>(TEntrada? entrada)
        where TModelo : ModeloApresentacao<TEntrada, TSaida>;
}

/// <summary>The date and time the header shows.</summary>
public partial class InformacaoHeader : ObservableObject
{
    [ObservableProperty]
    private DateTime currentDeviceTime = DateTime.Now;
}

/// <summary>
/// Presentation model of a screen that takes a <typeparamref name="TEntrada"/> and gives a
/// <typeparamref name="TSaida"/>, or nothing when the operator goes back.
/// </summary>
public abstract partial class ModeloApresentacao<TEntrada, TSaida> : ObservableObject
{
    private readonly DispatcherTimer relogio = new() { Interval = TimeSpan.FromSeconds(1) };
    private TaskCompletionSource<TSaida?> conclusao = new();

    [ObservableProperty]
    private bool showVoltar;

    protected ModeloApresentacao()
    {
        relogio.Tick += (_, _) =>
        {
            InformacaoHeader.CurrentDeviceTime = DateTime.Now;
            OnPropertyChanged(nameof(CurrentTime));
        };
    }

    public InformacaoHeader InformacaoHeader { get; } = new();

    public DateTime CurrentTime => InformacaoHeader.CurrentDeviceTime;

    protected INavegacao? Navegacao { get; private set; }

    /// <summary>The device's store.</summary>
    protected Armazenamento Armazenamento { get; } = new();

    /// <summary>Raised for the screen to show the message pop-up of PopupTitle and PopupMensagem.</summary>
    public event EventHandler? ShowMessageEvent;

    public string PopupMensagem { get; private set; } = string.Empty;

    public string PopupTitle { get; private set; } = string.Empty;

    /// <summary>Going back follows the closing of the message.</summary>
    public bool PopupExecuteGoBack { get; private set; }

    /// <summary>Shows the screen for this input; completes with its output when it concludes.</summary>
    public async Task<TSaida?> Apresentar(TEntrada? entrada, INavegacao navegacao)
    {
        Navegacao = navegacao;
        ShowVoltar = navegacao.PodeVoltar;
        conclusao = new TaskCompletionSource<TSaida?>();
        relogio.Start();
        await Iniciar(entrada);
        var saida = await conclusao.Task;
        relogio.Stop();
        return saida;
    }

    protected virtual Task Iniciar(TEntrada? entrada) => Task.CompletedTask;

    protected void Concluir(TSaida? saida) => conclusao.TrySetResult(saida);

    protected void MostrarMensagem(string titulo, string mensagem, bool voltar = false)
    {
        PopupTitle = titulo;
        PopupMensagem = mensagem;
        PopupExecuteGoBack = voltar;
        ShowMessageEvent?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>Concludes with no output.</summary>
    [RelayCommand]
    public Task Voltar()
    {
        Concluir(default);
        return Task.CompletedTask;
    }

    public Task GoBack() => Voltar();

    public IRelayCommand ComandoVoltar => VoltarCommand;
}
