/*
 * Lists talhões and gives the chosen one as the screen's output. When opened with a farm it shows
 * only that farm's talhões; when opened with null it shows all of them. ObterTalhoes reads farms
 * and talhões in the background, keeps the filtered talhões in a field, and shows rows that carry
 * the farm's name. Saida maps the selected row back by identity. Novo and Editar open the
 * registration screen, and ExcluirTalhao deletes a talhão; all three then reload.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Infraestrutura.Sincronizacao;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoLogin.GerenciarTalhao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarTalhao;

/// <summary>
/// The list of a farm's talhões (of every farm when given none): the operator picks one (the output),
/// registers, edits or deletes them.
/// </summary>
public partial class ModeloApresentacaoGerenciamentoTalhao : ModeloApresentacaoLista<IdentidadeFazenda, Talhao, TalhaoItem>
{
    /// <summary>
    /// Set by Iniciar before the first read and used as the filter from then on; null means no
    /// filter.
    /// </summary>
    private IdentidadeFazenda? fazenda;
    private List<Talhao> talhoes = [];

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsSelecionarHabilitado))]
    private TalhaoItem? talhaoSelecionado;

    [ObservableProperty]
    private bool hasTalhao;

    [ObservableProperty]
    private bool processando;

    public ObservableCollection<TalhaoItem> ListaTalhoes => Linhas;

    /// <summary>The sync server can be reached (the status icon).</summary>
    public bool IsOnline { get; } = ServidorSincronizacao.Configurado(Armazenamento.PastaDados).IsOnline;

    public IRelayCommand ComandoNovo => NovoCommand;

    /// <summary>Opens the registration of <see cref="TalhaoSelecionado"/>.</summary>
    public IRelayCommand ComandoEditar => EditarCommand;

    protected override TalhaoItem? Selecionado => TalhaoSelecionado;

    /// <summary>Reads the talhões again and shows them.</summary>
    public async Task ObterTalhoes()
    {
        Processando = true;
        // Both lists are read in one background task, and a list not yet stored becomes empty.
        var (fazendas, todos) = await Task.Run(() => (
            Armazenamento.Ler<List<Fazenda>>(Armazenamento.Fazendas) ?? [],
            Armazenamento.Ler<List<Talhao>>(Armazenamento.Talhoes) ?? []));
        // Kept so Saida can return the full Talhao for a row.
        talhoes = todos.Where(t => fazenda is null || t.Fazenda == fazenda).ToList();
        // The farm name is empty when the talhão's farm is not among the stored farms.
        Exibir(talhoes.Select(t => new TalhaoItem(t.Identidade,
            fazendas.FirstOrDefault(f => f.Identidade == t.Fazenda)?.Nome ?? string.Empty,
            t.Nome, t.Descricao, t.Hectares.ToString("N2"))));
        HasTalhao = Total > 0;
        Processando = false;
    }

    /// <summary>Deletes the talhão and says so.</summary>
    public async Task ExcluirTalhao(TalhaoItem? talhao)
    {
        // Having no row selected does nothing.
        if (talhao is null) return;
        Armazenamento.Alterar<Talhao>(Armazenamento.Talhoes, todos => todos.RemoveAll(t => t.Identidade == talhao.Identidade));
        // The list is read again before the message, so the deleted talhão is already off the
        // list.
        await ObterTalhoes();
        MostrarMensagem("Talhão excluído", $"O talhão {talhao.Nome} foi excluído.");
    }

    protected override Task Iniciar(IdentidadeFazenda? entrada)
    {
        fazenda = entrada;
        return ObterTalhoes();
    }

    protected override string Nome(TalhaoItem item) => item.Nome;

    /// <summary>
    /// First throws if the row's talhão is not in the last list read.
    /// </summary>
    protected override Talhao Saida(TalhaoItem item) => talhoes.First(t => t.Identidade == item.Identidade);

    [RelayCommand]
    private Task Novo() => Cadastrar(null);

    [RelayCommand]
    private Task Editar() => Cadastrar(TalhaoSelecionado!.Identidade);

    private async Task Cadastrar(IdentidadeTalhao? talhao)
    {
        await Navegacao!.Abrir<ModeloApresentacaoCadastroTalhao, IdentidadeTalhao, Void>(talhao);
        // Reloads however the registration screen closed, since its Void output does not say
        // whether anything was saved.
        await ObterTalhoes();
    }
}
