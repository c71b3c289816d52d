/*
 * Tests the manual and automatic section screens, and adds the Toques helpers that press keypad
 * keys and reopen a screen. The manual screen rebuilds one txtSecao width box per section whenever
 * InternalTextBox holds a positive whole number, and it enables Salvar only while every width
 * parses with a point. The automatic screen takes both values from the on-screen keypad, after the
 * matching border is touched.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Apresentacao.Testes;

public class SecoesTestes
{
    /// <summary>
    /// The count box is also a TextBox, so width boxes are filtered by name and kept in visual
    /// order.
    /// </summary>
    private static List<TextBox> Larguras(Terminal t) =>
        t.Janela.GetVisualDescendants().OfType<TextBox>().Where(caixa => caixa.Name == "txtSecao").ToList();

    [AvaloniaFact]
    public async Task SecaoManualSalvaQuantidadeELargurasQueVoltamAoReabrir()
    {
        var t = new Terminal();
        t.Executar(nameof(ApresentacaoConfiguracaoSecaoManual));
        var tela = await t.Tela<ApresentacaoConfiguracaoSecaoManual>();
        // Setting Text directly to "3" is enough for the screen to build three width rows.
        t.Achar<TextBox>("InternalTextBox").Text = "3";
        await Terminal.Esperar(() => Larguras(t).Count == 3);
        string[] larguras = ["1.5", "2", "0.75"];
        for (var i = 0; i < 3; i++)
            Larguras(t)[i].Text = larguras[i];
        t.Tocar(t.Botao("Salvar"));

        await t.Reabrir(tela);
        await Terminal.Esperar(() => Larguras(t).Count == 3);
        Assert.Equal("3", t.Achar<TextBox>("InternalTextBox").Text);
        Assert.Equal(larguras, Larguras(t).Select(caixa => caixa.Text));
        // The rows are labelled 1, 2 and 3, and these must be the only Labels on the screen.
        Assert.Equal(["1", "2", "3"], t.Janela.GetVisualDescendants().OfType<Label>().Select(rotulo => rotulo.Content?.ToString()));
    }

    [AvaloniaFact]
    public async Task SecaoManualSoRefazAsLinhasComNumeroInteiroESoSalvaComLargurasNumericas()
    {
        var t = new Terminal();
        t.Executar(nameof(ApresentacaoConfiguracaoSecaoManual));
        await t.Tela<ApresentacaoConfiguracaoSecaoManual>();
        var quantidade = t.Achar<TextBox>("InternalTextBox");
        quantidade.Text = "3";
        await Terminal.Esperar(() => Larguras(t).Count == 3);
        Larguras(t)[0].Text = "1.2";
        // None of these texts is a positive whole number, so the three rows must stay. RunJobs
        // flushes the dispatcher so any rebuild would already have happened before the count is
        // checked.
        foreach (var texto in new[] { "2.5", "dois", "-1", "" })
        {
            quantidade.Text = texto;
            Dispatcher.UIThread.RunJobs();
            Assert.Equal(3, Larguras(t).Count);
        }

        // Shrinking from three rows to two keeps the first width of 1.2, so existing entries
        // survive a rebuild.
        quantidade.Text = "2";
        await Terminal.Esperar(() => Larguras(t).Count == 2);
        Assert.Equal("1.2", Larguras(t)[0].Text);

        var salvar = t.Botao("Salvar");
        Assert.True(salvar.IsEffectivelyEnabled);
        // A letter, an empty box and "1,5" all disable Salvar. Only a point works as the decimal
        // separator.
        foreach (var texto in new[] { "x", "", "1,5" })
        {
            Larguras(t)[1].Text = texto;
            Dispatcher.UIThread.RunJobs();
            Assert.False(salvar.IsEffectivelyEnabled);
        }
        Larguras(t)[1].Text = "1.5";
        Dispatcher.UIThread.RunJobs();
        Assert.True(salvar.IsEffectivelyEnabled);
    }

    [AvaloniaFact]
    public async Task SecaoAutomaticaSalvaOQueOTecladoEscreveEMostraAoReabrir()
    {
        var t = new Terminal();
        t.Executar(nameof(ApresentacaoConfiguracaoSecaoAutomatica));
        var tela = await t.Tela<ApresentacaoConfiguracaoSecaoAutomatica>();
        // Touching a border chooses which label the keypad writes into.
        t.Tocar(t.Achar<Border>("BordaTextoSecoes"));
        t.Teclas("12");
        t.Tocar(t.Achar<Border>("BordaTextoLargura"));
        t.Teclas("2.5");
        t.Tocar(t.Botao("Salvar"));

        await t.Reabrir(tela);
        Assert.Equal("12", t.Achar<TextBlock>("LabelNumeroSecoes").Text);
        Assert.Equal("2.5", t.Achar<TextBlock>("LabelLarguraSecoes").Text);
    }

    [AvaloniaFact]
    public async Task TecladoRespeitaOLimiteEDaAVirgulaSoALargura()
    {
        var t = new Terminal();
        t.Executar(nameof(ApresentacaoConfiguracaoSecaoAutomatica));
        await t.Tela<ApresentacaoConfiguracaoSecaoAutomatica>();
        var virgula = t.Achar<Button>("PART_Virgula");

        t.Tocar(t.Achar<Border>("BordaTextoSecoes"));
        Assert.False(virgula.IsVisible);
        // The section count takes at most four digits, so "12345" becomes "1234".
        t.Teclas("12345");
        Assert.Equal("1234", t.Achar<TextBlock>("LabelNumeroSecoes").Text);

        // The decimal key PART_Virgula is shown only for the width. "0.251" is cut to two
        // decimals, and the count already typed is left untouched.
        t.Tocar(t.Achar<Border>("BordaTextoLargura"));
        Assert.True(virgula.IsVisible);
        t.Teclas("0.251");
        Assert.Equal("0.25", t.Achar<TextBlock>("LabelLarguraSecoes").Text);
        Assert.Equal("1234", t.Achar<TextBlock>("LabelNumeroSecoes").Text);
    }
}

/// <summary>The operator's touches on the keypad and the screens.</summary>
internal static class Toques
{
    /// <summary>Goes back from the screen (its Voltar, hidden on the first screen) and opens it again.</summary>
    public static async Task<T> Reabrir<T>(this Terminal t, T tela) where T : Control
    {
        ((dynamic)tela.DataContext!).ComandoVoltar.Execute(null);
        // The previous flow must finish before Executar runs again. The new screen is found by T's
        // type name, so T must be the registered screen type.
        await Terminal.Esperar(() => t.Fluxo.IsCompleted);
        t.Executar(typeof(T).Name);
        return await t.Tela<T>();
    }

    /// <summary>Presses the keypad's keys for those characters.</summary>
    public static void Teclas(this Terminal t, string teclas)
    {
        // Each character presses the first Button whose Tag equals it. A character with no such
        // key makes First throw, which fails the test.
        foreach (var tecla in teclas)
            t.Tocar(t.Janela.GetVisualDescendants().OfType<Button>().First(botao => botao.Tag as string == tecla.ToString()));
    }
}
