/*
 * Lists the stored farms and gives the chosen one as the screen's output. Carregar reads the farms
 * off the UI thread into the fazendas field and shows them as FazendaItem rows. Saida maps the
 * selected row back to the full Fazenda by identity, so fazendas must stay in step with the rows
 * shown. Novo and EditarFazenda open the registration screen and reload when it closes;
 * ExcluirFazenda removes a farm and its talhões, then reloads.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoLogin.GerenciarFazenda;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarFazenda;

/// <summary>
/// The list of the stored farms: the operator picks one (the output), registers, edits or deletes them.
/// </summary>
public partial class ModeloApresentacaoGerenciamentoFazenda : ModeloApresentacaoLista<Void, Fazenda, FazendaItem>
{
    /// <summary>
    /// The list last read by Carregar; Saida searches it, and First throws if the row's farm is not
    /// in it.
    /// </summary>
    private List<Fazenda> fazendas = [];

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsSelecionarHabilitado))]
    private FazendaItem? fazendaSelecionada;

    [ObservableProperty]
    private bool hasFazendas;

    [ObservableProperty]
    private bool carregando;

    public ObservableCollection<FazendaItem> Fazendas => Linhas;

    public bool PopupGoBack => PopupExecuteGoBack;

    public IRelayCommand ComandoNovo => NovoCommand;

    protected override FazendaItem? Selecionado => FazendaSelecionada;

    /// <summary>Opens the registration of that farm; the list is read again when it closes.</summary>
    public Task EditarFazenda(FazendaItem fazenda) => Cadastrar(fazenda.Identidade);

    /// <summary>Deletes the farm with its talhões and says so.</summary>
    public async Task ExcluirFazenda(FazendaItem fazenda)
    {
        Armazenamento.Alterar<Fazenda>(Armazenamento.Fazendas, todas => todas.RemoveAll(f => f.Identidade == fazenda.Identidade));
        var excluidos = 0;
        // The count comes out of the RemoveAll inside the lambda, so it is only known after
        // Alterar has run; talhões of the farm go with it, so none is left pointing at a deleted
        // farm.
        Armazenamento.Alterar<Talhao>(Armazenamento.Talhoes, talhoes => excluidos = talhoes.RemoveAll(t => t.Fazenda == fazenda.Identidade));
        // Reloaded before the message, so the deleted farm is already gone from the list when the
        // message shows.
        await Carregar();
        MostrarMensagem("Fazenda excluída", $"A fazenda {fazenda.Nome} foi excluída, com {excluidos} talhão(ões).");
    }

    protected override Task Iniciar(Void? entrada) => Carregar();

    protected override string Nome(FazendaItem item) => item.Nome;

    protected override Fazenda Saida(FazendaItem item) => fazendas.First(f => f.Identidade == item.Identidade);

    [RelayCommand]
    private Task Novo() => Cadastrar(null);

    private async Task Cadastrar(IdentidadeFazenda? fazenda)
    {
        await Navegacao!.Abrir<ModeloApresentacaoCadastroFazenda, IdentidadeFazenda, Void>(fazenda);
        // The list is read again however the registration screen closed, since its output is Void
        // and says nothing about whether a farm was saved.
        await Carregar();
    }

    private async Task Carregar()
    {
        Carregando = true;
        // Nothing stored yet reads as null and becomes an empty list.
        fazendas = await Task.Run(() => Armazenamento.Ler<List<Fazenda>>(Armazenamento.Fazendas) ?? []);
        // N2 formats with two decimals in the current culture, for example 12.5 becomes "12.50" in
        // en-US and "12,50" in pt-BR.
        Exibir(fazendas.Select(f => new FazendaItem(f.Identidade, f.Nome, f.Hectares.ToString("N2"))));
        // HasFazendas is false when no farm is stored.
        HasFazendas = Total > 0;
        Carregando = false;
    }
}
