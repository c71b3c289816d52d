using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login;

/// <summary>
/// The rules the farm and talhão lists share: search by name (ignoring case), A–Z / Z–A sort, pages
/// of the rows the list shows, and the choice of the selected row.
/// </summary>
public abstract partial class ModeloApresentacaoLista<TEntrada, TSaida, TItem> : ModeloApresentacao<TEntrada, TSaida>
{
    /// <summary>The rows the list area shows at once (about 6 rows of 56 px).</summary>
    public const int LinhasPorPagina = 6;

    private List<TItem> itens = [];
    private int pagina;
    private int paginas = 1;
    private bool decrescente;

    [ObservableProperty]
    private string textoBusca = string.Empty;

    /// <summary>The rows of the current page; the same collection throughout.</summary>
    protected ObservableCollection<TItem> Linhas { get; } = [];

    /// <summary>How many rows there are before the search.</summary>
    protected int Total => itens.Count;

    protected abstract TItem? Selecionado { get; }

    public double AnguloRotacionIcono => decrescente ? 180 : 0;

    public string TextoPaginacao => $"{pagina + 1} de {paginas}";

    public bool MostrarPaginacao => paginas > 1;

    public bool IsSelecionarHabilitado => Selecionado is not null;

    public IRelayCommand ComandoOrdenarAlfabeticamente => OrdenarAlfabeticamenteCommand;

    public IRelayCommand ComandoPrimeiraPage => PrimeiraPageCommand;

    public IRelayCommand ComandoAnteriorPage => AnteriorPageCommand;

    public IRelayCommand ComandoProximaPage => ProximaPageCommand;

    public IRelayCommand ComandoUltimaPage => UltimaPageCommand;

    public IRelayCommand ComandoSelecionar => SelecionarCommand;

    protected abstract string Nome(TItem item);

    /// <summary>What choosing that row gives.</summary>
    protected abstract TSaida Saida(TItem item);

    /// <summary>Shows these rows, staying on the current page while it still exists.</summary>
    protected void Exibir(IEnumerable<TItem> novos)
    {
        itens = novos.ToList();
        MostrarPagina(pagina);
    }

    partial void OnTextoBuscaChanged(string value) => MostrarPagina(0);

    [RelayCommand]
    private void OrdenarAlfabeticamente()
    {
        decrescente = !decrescente;
        OnPropertyChanged(nameof(AnguloRotacionIcono));
        MostrarPagina(0);
    }

    [RelayCommand]
    private void PrimeiraPage() => MostrarPagina(0);

    [RelayCommand]
    private void AnteriorPage() => MostrarPagina(pagina - 1);

    [RelayCommand]
    private void ProximaPage() => MostrarPagina(pagina + 1);

    [RelayCommand]
    private void UltimaPage() => MostrarPagina(paginas - 1);

    [RelayCommand]
    private void Selecionar() => Concluir(Saida(Selecionado!));

    private void MostrarPagina(int numero)
    {
        var achados = itens.Where(item => Nome(item).Contains(TextoBusca, StringComparison.CurrentCultureIgnoreCase));
        var ordenados = (decrescente
            ? achados.OrderByDescending(Nome, StringComparer.CurrentCultureIgnoreCase)
            : achados.OrderBy(Nome, StringComparer.CurrentCultureIgnoreCase)).ToList();
        paginas = Math.Max(1, (ordenados.Count + LinhasPorPagina - 1) / LinhasPorPagina);
        pagina = Math.Clamp(numero, 0, paginas - 1);
        Linhas.Clear();
        foreach (var item in ordenados.Skip(pagina * LinhasPorPagina).Take(LinhasPorPagina))
            Linhas.Add(item);
        OnPropertyChanged(nameof(TextoPaginacao));
        OnPropertyChanged(nameof(MostrarPaginacao));
    }
}
