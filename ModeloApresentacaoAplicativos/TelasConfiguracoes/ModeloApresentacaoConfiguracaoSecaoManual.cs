using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

/// <summary>
/// The sections of a controller type, each with its own width: a whole number typed as the count sets
/// the rows, and the widths (metres) are saved as a list, one per section.
/// </summary>
public partial class ModeloApresentacaoConfiguracaoSecaoManual : ModeloApresentacao<IdentidadeTipoControlador, Void>
{
    private string nome = "";

    [ObservableProperty]
    private string? quantidadeSecoes;

    public ObservableCollection<SecaoManualItem> ListaSecoes { get; } = [];

    public IRelayCommand ComandoSalvar => SalvarCommand;

    protected override Task Iniciar(IdentidadeTipoControlador? entrada)
    {
        nome = "secao-manual-" + entrada!.Id;
        if (Armazenamento.Ler<List<double>>(nome) is { } larguras)
        {
            QuantidadeSecoes = larguras.Count.ToString(CultureInfo.InvariantCulture);
            for (var i = 0; i < larguras.Count; i++)
                ListaSecoes[i].LarguraSecoes = larguras[i].ToString(CultureInfo.InvariantCulture);
        }
        return Task.CompletedTask;
    }

    /// <summary>Keeps the rows that stay, with their widths; anything but a whole number changes nothing.</summary>
    partial void OnQuantidadeSecoesChanged(string? value)
    {
        if (!int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out var quantidade))
            return;
        while (ListaSecoes.Count > quantidade)
            ListaSecoes.RemoveAt(ListaSecoes.Count - 1);
        while (ListaSecoes.Count < quantidade)
        {
            var linha = new SecaoManualItem(ListaSecoes.Count + 1);
            linha.PropertyChanged += (_, _) => SalvarCommand.NotifyCanExecuteChanged();
            ListaSecoes.Add(linha);
        }
        SalvarCommand.NotifyCanExecuteChanged();
    }

    private static double? Largura(SecaoManualItem linha) =>
        double.TryParse(linha.LarguraSecoes, NumberStyles.Float, CultureInfo.InvariantCulture, out var largura) ? largura : null;

    private bool PodeSalvar() => ListaSecoes.All(linha => Largura(linha) is not null);

    [RelayCommand(CanExecute = nameof(PodeSalvar))]
    private void Salvar() => Armazenamento.Gravar(nome, ListaSecoes.Select(linha => Largura(linha)!.Value).ToList());
}
