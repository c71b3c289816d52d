using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login;

/// <summary>
/// The sync as the splash shows it: which step runs, how many messages each step handled and how
/// many per second.
/// </summary>
public partial class StatusSincronizacao : ObservableObject
{
    [ObservableProperty]
    private bool downlaoding;

    [ObservableProperty]
    private bool processando;

    [ObservableProperty]
    private bool uploading;

    [ObservableProperty]
    private int quantidadeMensagensDownload;

    [ObservableProperty]
    private int quantidadeMensagensProcess;

    [ObservableProperty]
    private int quantidadeMensagensUpload;

    [ObservableProperty]
    private double mensagensPorSegundoDownlaod;

    [ObservableProperty]
    private double mensagensPorSegundoProcess;

    [ObservableProperty]
    private double mensagensPorSegundoUpload;
}
