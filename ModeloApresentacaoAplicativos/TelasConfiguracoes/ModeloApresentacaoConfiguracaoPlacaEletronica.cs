using System.IO.Ports;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

/// <summary>The serial link through which the program reaches a device: its port and its rate.</summary>
public record ConfiguracaoSerial(string? Porta, int? Baudrate)
{
    /// <summary>The standard serial rates, in bits per second.</summary>
    public static int[] Baudrates { get; } = [4800, 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600];

    /// <summary>The machine's serial ports, by name.</summary>
    public static string[] PortasSeriais() => SerialPort.GetPortNames().Order().ToArray();
}

/// <summary>
/// The electronic board's settings: the serial port and rate through which the program reaches it,
/// loaded from what was saved and saved by ComandoAlterarConfiguracao.
/// </summary>
public partial class ModeloApresentacaoConfiguracaoPlacaEletronica : ModeloApresentacao<Void, Void>
{
    private const string Nome = "placa-eletronica";

    [ObservableProperty]
    private string? portaSerialSelecionada;

    [ObservableProperty]
    private int? baundrateSelecionado;

    public string[] ListaPortasSeriais { get; } = ConfiguracaoSerial.PortasSeriais();

    public int[] ListaBaundrate => ConfiguracaoSerial.Baudrates;

    public IRelayCommand ComandoAlterarConfiguracao => AlterarConfiguracaoCommand;

    protected override Task Iniciar(Void? entrada)
    {
        var salvo = Armazenamento.Ler<ConfiguracaoSerial>(Nome);
        PortaSerialSelecionada = salvo?.Porta;
        BaundrateSelecionado = salvo?.Baudrate;
        return Task.CompletedTask;
    }

    [RelayCommand]
    private void AlterarConfiguracao() =>
        Armazenamento.Gravar(Nome, new ConfiguracaoSerial(PortaSerialSelecionada, BaundrateSelecionado));
}
