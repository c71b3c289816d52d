using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

/// <summary>
/// Sections of one width for a controller type: the count and the width (metres) as the keypad writes
/// them, saved when they are numbers and the count is whole.
/// </summary>
public partial class ModeloApresentacaoConfiguracaoSecaoAutomatica : ModeloApresentacao<IdentidadeTipoControlador, Void>
{
    private record Configuracao(int QuantidadeSecoes, double LarguraSecoes);

    private string nome = "";

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SalvarCommand))]
    private string? quantidadeSecoes = "0";

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SalvarCommand))]
    private string? larguraSecoes = "0";

    public IRelayCommand ComandoSalvar => SalvarCommand;

    protected override Task Iniciar(IdentidadeTipoControlador? entrada)
    {
        nome = "secao-automatica-" + entrada!.Id;
        if (Armazenamento.Ler<Configuracao>(nome) is { } salva)
        {
            QuantidadeSecoes = salva.QuantidadeSecoes.ToString(CultureInfo.InvariantCulture);
            LarguraSecoes = salva.LarguraSecoes.ToString(CultureInfo.InvariantCulture);
        }
        return Task.CompletedTask;
    }

    /// <summary>What the fields hold, or null while one is not a number or the count not whole.</summary>
    private Configuracao? Digitada =>
        int.TryParse(QuantidadeSecoes, NumberStyles.None, CultureInfo.InvariantCulture, out var quantidade)
        && double.TryParse(LarguraSecoes, NumberStyles.Float, CultureInfo.InvariantCulture, out var largura)
            ? new Configuracao(quantidade, largura)
            : null;

    private bool PodeSalvar() => Digitada is not null;

    [RelayCommand(CanExecute = nameof(PodeSalvar))]
    private void Salvar() => Armazenamento.Gravar(nome, Digitada);
}
