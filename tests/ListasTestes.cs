/*
 * Tests the farm and field list screens over data seeded by Guardar: search, ordering, paging,
 * selection, deletion, and reloading after an edit. Rows are found by any TextBlock with matching
 * text, row buttons by their position in the row, and list buttons by their bound command.
 * Assertions compare the view model's lists with the lists read back from storage.
 */
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarFazenda;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarTalhao;
using Solribex.Maquina.Apresentacao.ApresentacaoLoginAvalonia.Components;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarFazenda;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarTalhao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

namespace Solribex.Maquina.Apresentacao.Testes;

public class ListasTestes
{
    [AvaloniaFact]
    public async Task ListaDeFazendasBuscaOrdenaPaginaEEscolhe()
    {
        // Eight farms at six per page give two pages, the first holding Alfa to Foxtrot.
        var t = Guardar(["Alfa", "Bravo", "Charlie", "Delta", "Eco", "Foxtrot", "Golf", "Hotel"], []);
        t.Executar("ApresentacaoGerenciamentoFazenda");
        var modelo = (await t.Tela<ApresentacaoGerenciamentoFazenda>()).ModeloApresentacao;
        await Terminal.Esperar(() => modelo.HasFazendas);
        Assert.Equal(["Alfa", "Bravo", "Charlie", "Delta", "Eco", "Foxtrot"], modelo.Fazendas.Select(f => f.Nome));
        Assert.Equal("1 de 2", modelo.TextoPaginacao);

        t.Tocar(Botao(t, modelo.ComandoProximaPage));
        Assert.Equal(["Golf", "Hotel"], modelo.Fazendas.Select(f => f.Nome));
        // The search "O" ignores case and keeps Bravo, Eco, Foxtrot, Golf and Hotel, showing all
        // five even though the second page was open. The first ordering toggle then sorts them
        // descending and turns the icon to 180.
        t.Achar<SearchBox>().Text = "O";
        t.Tocar(Botao(t, modelo.ComandoOrdenarAlfabeticamente));
        Assert.Equal(["Hotel", "Golf", "Foxtrot", "Eco", "Bravo"], modelo.Fazendas.Select(f => f.Nome));
        Assert.Equal(180, modelo.AnguloRotacionIcono);

        var selecionar = t.Botao("Selecionar");
        // IsEffectivelyEnabled also reflects the command's CanExecute, which stays false until a
        // farm is chosen.
        Assert.False(selecionar.IsEffectivelyEnabled);
        t.Tocar(Linha(t, "Golf"));
        Assert.Equal("Golf", modelo.FazendaSelecionada?.Nome);
        t.Tocar(selecionar);
        // When the farm screen was started directly, choosing a farm ends the flow.
        await Terminal.Esperar(() => t.Fluxo.IsCompleted);
    }

    [AvaloniaFact]
    public async Task FazendaEscolhidaAbreSeusTalhoesEOTalhaoEscolhidoSaiNaSaidaPadrao()
    {
        // Only Boa Vista's two fields must appear after that farm is chosen. Aurora's A1 is there
        // to be filtered out.
        var t = Guardar(["Aurora", "Boa Vista"], [("Aurora", "A1"), ("Boa Vista", "B1"), ("Boa Vista", "B2")]);
        var saidaPadrao = Console.Out;
        var saida = new StringWriter();
        Console.SetOut(saida);
        // With no name, the flow runs from its start, and the test waits until it reaches the farm
        // list with its data loaded.
        t.Executar();
        await Terminal.Esperar(() => t.Janela.Content is ApresentacaoGerenciamentoFazenda { ModeloApresentacao.HasFazendas: true });
        t.Tocar(Linha(t, "Boa Vista"));
        t.Tocar(t.Botao("Selecionar"));

        var modelo = (await t.Tela<ApresentacaoGerenciamentoTalhao>()).ModeloApresentacao;
        await Terminal.Esperar(() => modelo.HasTalhao);
        // Each row shows the farm name, the field name and the crop. The crop is always "Soja", as
        // Guardar writes it.
        Assert.Equal(["Boa Vista B1 Soja", "Boa Vista B2 Soja"], modelo.ListaTalhoes.Select(l => $"{l.Fazenda} {l.Nome} {l.Cultura}"));
        t.Tocar(Linha(t, "B2"));
        t.Tocar(t.Botao("Selecionar"));
        // The chosen field goes to standard output, while the window keeps showing the field
        // screen.
        await Terminal.Esperar(() => saida.ToString().Contains("Talhão escolhido: B2"));
        Console.SetOut(saidaPadrao);
        Assert.IsType<ApresentacaoGerenciamentoTalhao>(t.Janela.Content);
    }

    [AvaloniaFact]
    public async Task PaginasParamNasBordasEBuscaVoltaAPrimeira()
    {
        // F01 to F13 make thirteen farms, which at six per page give three pages, the last holding
        // F13 alone.
        var t = Guardar(Enumerable.Range(1, 13).Select(i => $"F{i:00}").ToArray(), []);
        t.Executar("ApresentacaoGerenciamentoFazenda");
        var modelo = (await t.Tela<ApresentacaoGerenciamentoFazenda>()).ModeloApresentacao;
        await Terminal.Esperar(() => modelo.HasFazendas);
        Assert.True(modelo.MostrarPaginacao);
        // Previous on the first page and next on the last page leave the page unchanged.
        modelo.ComandoAnteriorPage.Execute(null);
        Assert.Equal("1 de 3", modelo.TextoPaginacao);
        modelo.ComandoUltimaPage.Execute(null);
        modelo.ComandoProximaPage.Execute(null);
        Assert.Equal("3 de 3", modelo.TextoPaginacao);
        Assert.Equal(["F13"], modelo.Fazendas.Select(f => f.Nome));
        modelo.ComandoPrimeiraPage.Execute(null);
        Assert.Equal("F01", modelo.Fazendas[0].Nome);

        modelo.ComandoUltimaPage.Execute(null);
        // Any change to the search returns to the first page. "f" matches all thirteen, so the
        // view is back at page 1 of 3.
        modelo.TextoBusca = "f";
        Assert.Equal("1 de 3", modelo.TextoPaginacao);
        // "f1" matches only F10 to F13, since F01 does not contain "f1". That fits one page, which
        // hides the paginator, and one toggle sorts them descending.
        modelo.TextoBusca = "f1";
        modelo.ComandoOrdenarAlfabeticamente.Execute(null);
        Assert.Equal(["F13", "F12", "F11", "F10"], modelo.Fazendas.Select(f => f.Nome));
        Assert.Equal("1 de 1", modelo.TextoPaginacao);
        Assert.False(modelo.MostrarPaginacao);
    }

    [AvaloniaFact]
    public async Task ExcluirFazendaLevaSeusTalhoesEExcluirTalhaoAvisa()
    {
        // Aurora holds two fields, so deleting it must report two fields removed along with it.
        var t = Guardar(["Aurora", "Boa Vista"], [("Aurora", "A1"), ("Aurora", "A2"), ("Boa Vista", "B1")]);
        t.Executar("ApresentacaoGerenciamentoFazenda");
        var fazendas = (await t.Tela<ApresentacaoGerenciamentoFazenda>()).ModeloApresentacao;
        await Terminal.Esperar(() => fazendas.HasFazendas);
        await Excluir(t, "Aurora", () => fazendas.PopupMensagem);
        Assert.Contains("2 talhão", fazendas.PopupMensagem);
        Assert.Equal(["Boa Vista"], fazendas.Fazendas.Select(f => f.Nome));
        // Storage is checked too: the farm is gone from the stored farm list and its fields from
        // the stored field list.
        Assert.Equal(["Boa Vista"], t.Armazenamento.Ler<List<Fazenda>>(Armazenamento.Fazendas)!.Select(f => f.Nome));
        Assert.Equal(["B1"], t.Armazenamento.Ler<List<Talhao>>(Armazenamento.Talhoes)!.Select(l => l.Nome));
        t.Tocar(t.Botao("Fechar"));
        t.Tocar(t.Botao("Voltar"));
        await Terminal.Esperar(() => t.Fluxo.IsCompleted);

        // The same Terminal starts a second flow, this time on the field screen directly, which
        // lists fields of every farm.
        t.Executar("ApresentacaoGerenciamentoTalhao");
        var talhoes = (await t.Tela<ApresentacaoGerenciamentoTalhao>()).ModeloApresentacao;
        await Terminal.Esperar(() => talhoes.HasTalhao);
        await Excluir(t, "B1", () => talhoes.PopupMensagem);
        // Deleting the only remaining field leaves HasTalhao false and the stored field list
        // empty.
        Assert.False(talhoes.HasTalhao);
        Assert.Empty(t.Armazenamento.Ler<List<Talhao>>(Armazenamento.Talhoes)!);
    }

    [AvaloniaFact]
    public async Task SegundoToqueDesmarcaEEditarReleALista()
    {
        var t = Guardar(["Aurora", "Boa Vista"], [("Aurora", "A1"), ("Boa Vista", "B1")]);
        t.Executar("ApresentacaoGerenciamentoTalhao");
        var modelo = (await t.Tela<ApresentacaoGerenciamentoTalhao>()).ModeloApresentacao;
        await Terminal.Esperar(() => modelo.HasTalhao);
        Assert.Equal(["Aurora", "Boa Vista"], modelo.ListaTalhoes.Select(l => l.Fazenda));
        var selecionar = t.Botao("Selecionar");
        t.Tocar(Linha(t, "A1"));
        Assert.True(selecionar.IsEffectivelyEnabled);
        // Touching the selected row a second time clears the selection, which disables Selecionar
        // again.
        t.Tocar(Linha(t, "A1"));
        Assert.Null(modelo.TalhaoSelecionado);
        Assert.False(selecionar.IsEffectivelyEnabled);

        // The first VButton in a row opens the edit screen. Excluir uses the last one for delete.
        t.Tocar(Linha(t, "B1").GetVisualDescendants().OfType<VButton>().First());
        var cadastro = (await t.Tela<ApresentacaoCadastroTalhao>()).ModeloApresentacao;
        // Index 1 is B1 because Guardar stores fields in the order given. Editing storage behind
        // the open edit screen checks that going back rereads the list rather than keeping the old
        // copy.
        var guardados = t.Armazenamento.Ler<List<Talhao>>(Armazenamento.Talhoes)!;
        guardados[1].Nome = "B1 novo";
        t.Armazenamento.Gravar(Armazenamento.Talhoes, guardados);
        cadastro.ComandoVoltar.Execute(null);
        await Terminal.Esperar(() => modelo.ListaTalhoes.Any(l => l.Nome == "B1 novo"));
    }

    /// <summary>
    /// Each farm gets a new Guid and an area of 10. Each field is tied to its farm's Identidade,
    /// looked up by name, so an unknown farm name makes First throw. The Terminal is returned
    /// without starting any flow.
    /// </summary>
    private static Terminal Guardar(string[] fazendas, (string Fazenda, string Nome)[] talhoes)
    {
        var t = new Terminal();
        var guardadas = fazendas.Select(nome => new Fazenda(new(Guid.NewGuid()), nome, 10, [])).ToList();
        t.Armazenamento.Gravar(Armazenamento.Fazendas, guardadas);
        t.Armazenamento.Gravar(Armazenamento.Talhoes, talhoes.Select(l => new Talhao(new(Guid.NewGuid()),
            guardadas.First(f => f.Nome == l.Fazenda).Identidade, l.Nome, "Soja", 5, [])).ToList());
        return t;
    }

    /// <summary>The row's delete button, then Deletar in the confirmation; waits for the message.</summary>
    private static async Task Excluir(Terminal t, string linha, Func<string> mensagem)
    {
        // The last VButton in the row is the delete button. Deletar confirms the deletion in the
        // dialog that opens.
        t.Tocar(Linha(t, linha).GetVisualDescendants().OfType<VButton>().Last());
        t.Tocar(t.Botao("Deletar"));
        // mensagem is read again on each check, so a message set after deletion is seen. The
        // empty-string test stops an empty message from matching an empty TextBlock before
        // anything is shown.
        await Terminal.Esperar(() => mensagem() != "" && t.Janela.GetVisualDescendants().OfType<TextBlock>().Any(x => x.Text == mensagem()));
    }

    /// <summary>
    /// This returns the first ListBoxItem with a TextBlock showing exactly that text. First throws
    /// when no row matches.
    /// </summary>
    private static ListBoxItem Linha(Terminal t, string texto) =>
        t.Janela.GetVisualDescendants().OfType<ListBoxItem>()
            .First(i => i.GetVisualDescendants().OfType<TextBlock>().Any(x => x.Text == texto));

    /// <summary>
    /// Buttons are matched by their Command reference, which finds icon buttons that have no text
    /// to search by.
    /// </summary>
    private static Button Botao(Terminal t, ICommand comando) =>
        t.Janela.GetVisualDescendants().OfType<Button>().First(b => b.Command == comando);
}
