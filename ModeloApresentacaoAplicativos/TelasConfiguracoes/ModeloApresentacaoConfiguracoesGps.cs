using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

/// <summary>An application's GPS settings: the antenna kind and the serial link to the receiver.</summary>
public record ConfiguracaoGps(string? TipoAntena, string? Porta, int? Baudrate);

/// <summary>
/// The GPS settings of the application the screen is opened for: what was saved for it is selected,
/// Salvar saves the selection for it.
/// </summary>
public partial class ModeloApresentacaoConfiguracoesGps : ModeloApresentacao<IdentidadeAplicativo, Void>
{
    private string nome = "";

    [ObservableProperty]
    private string? tipoAntenaSelecionado;

    [ObservableProperty]
    private string? portaSerialSelecionada;

    [ObservableProperty]
    private int? baundrateSelecionado;

    public string[] ListaTipoAntena { get; } = ["Interna", "Externa"];

    public string[] ListaPortasSeriais { get; } = ConfiguracaoSerial.PortasSeriais();

    public int[] ListaBaundrate => ConfiguracaoSerial.Baudrates;

    public IRelayCommand ComandoSalvar => SalvarCommand;

    protected override Task Iniciar(IdentidadeAplicativo? entrada)
    {
        nome = "gps-" + entrada!.Id;
        var salvo = Armazenamento.Ler<ConfiguracaoGps>(nome);
        TipoAntenaSelecionado = salvo?.TipoAntena;
        PortaSerialSelecionada = salvo?.Porta;
        BaundrateSelecionado = salvo?.Baudrate;
        return Task.CompletedTask;
    }

    [RelayCommand]
    private void Salvar() =>
        Armazenamento.Gravar(nome, new ConfiguracaoGps(TipoAntenaSelecionado, PortaSerialSelecionada, BaundrateSelecionado));
}
