/*
 * Tests the Y implement-offset screen. It stores one signed number per controller type and shows
 * it as a Frente, Atras or Centro button plus the unsigned text in the field. Each test opens the
 * screen through Abrir, which can seed a stored value first. Typing then goes through the keypad,
 * but only after the field border has been touched.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Apresentacao.Testes;

public class DeslocamentoTestes
{
    /// <summary>
    /// This key is shared by Abrir's seeding and by every storage assertion, so both read and write
    /// the same entry.
    /// </summary>
    private static readonly string Nome = "deslocamento-y-" + Navegacao.TipoControlador.Id;

    /// <summary>
    /// When salvo is given, it is written before the screen runs, so the screen loads it on open.
    /// With null, nothing is written and the screen starts empty.
    /// </summary>
    private static async Task<ApresentacaoConfiguracaoDeslocamentoImplementoY> Abrir(Terminal t, double? salvo = null)
    {
        if (salvo is { } deslocamento)
            t.Armazenamento.Gravar(Nome, deslocamento);
        t.Executar(nameof(ApresentacaoConfiguracaoDeslocamentoImplementoY));
        return await t.Tela<ApresentacaoConfiguracaoDeslocamentoImplementoY>();
    }

    private static string Campo(Terminal t) => t.Achar<TextBlock>("LabelTextoDeslocamento").Text!;

    [AvaloniaFact]
    public async Task CarregaODeslocamentoSalvoEGravaODigitadoNoTeclado()
    {
        var t = new Terminal();
        // A stored -1.5 opens with Atras checked and the field showing 1.5: the sign picks the
        // button and the magnitude goes to the field.
        var tela = await Abrir(t, -1.5);
        Assert.True(t.Achar<GroupButton>("BtnAtras").IsChecked);
        Assert.Equal("1.5", Campo(t));
        Assert.Equal("1.5", tela.TextoLabelAtras);

        t.Tocar(t.Achar<GroupButton>("BtnFrente"));
        t.Tocar(t.Achar<Border>("BorderTexto"));
        t.Teclas("2.5");
        Assert.Equal("2.5", Campo(t));
        // Each direction keeps its own text. Switching to Atras shows its 1.5 again, and switching
        // back shows the typed 2.5.
        t.Tocar(t.Achar<GroupButton>("BtnAtras"));
        Assert.Equal("1.5", Campo(t));
        t.Tocar(t.Achar<GroupButton>("BtnFrente"));
        Assert.Equal("2.5", Campo(t));
        t.Tocar(t.Botao("Salvar"));
        await Terminal.Esperar(() => t.Achar<DialogHost>("SalvarPopUp").IsOpen);
        // Frente saves the typed value as a positive number, so 2.5 is stored as 2.5.
        Assert.Equal(2.5, t.Armazenamento.Ler<double>(Nome));
        t.Tocar(t.Botao("Fechar"));

        await t.Reabrir(tela);
        Assert.True(t.Achar<GroupButton>("BtnFrente").IsChecked);
        Assert.Equal("2.5", Campo(t));
    }

    [AvaloniaFact]
    public async Task SalvarQueFalhaMostraOErro()
    {
        var t = new Terminal();
        await Abrir(t);
        t.Tocar(t.Achar<GroupButton>("BtnAtras"));
        t.Tocar(t.Achar<Border>("BorderTexto"));
        t.Teclas("1.1");
        t.Tocar(t.Botao("Salvar"));
        await Terminal.Esperar(() => t.Achar<DialogHost>("SalvarPopUp").IsOpen);
        // Atras with 1.1 typed is stored as -1.1.
        Assert.Equal(-1.1, t.Armazenamento.Ler<double>(Nome));
        t.Tocar(t.Botao("Fechar"));

        // Replacing the data directory with a plain file makes the next save fail. That failure
        // must open ErroPopUp and leave SalvarPopUp closed.
        Directory.Delete(t.Dados, true);
        File.WriteAllText(t.Dados, "");
        t.Tocar(t.Botao("Salvar"));
        await Terminal.Esperar(() => t.Achar<DialogHost>("ErroPopUp").IsOpen);
        Assert.False(t.Achar<DialogHost>("SalvarPopUp").IsOpen);
    }

    [AvaloniaFact]
    public async Task TecladoSoEscreveDepoisDoToqueNoCampoEOCentroSalvaZero()
    {
        var t = new Terminal();
        await Abrir(t);
        var salvar = t.Botao("Salvar");
        // Salvar stays disabled on an empty screen until a value has been typed into the field.
        Assert.False(salvar.IsEnabled);

        t.Tocar(t.Achar<GroupButton>("BtnFrente"));
        // Keys pressed before the field is touched are ignored, and the field stays at "0".
        t.Teclas("7");
        Assert.Equal("0", Campo(t));
        t.Tocar(t.Achar<Border>("BorderTexto"));
        t.Teclas("3");
        Assert.Equal("3", Campo(t));
        Assert.True(salvar.IsEnabled);

        // After switching to Atras, the field must be touched again before the keypad writes, so
        // "4" is ignored.
        t.Tocar(t.Achar<GroupButton>("BtnAtras"));
        t.Teclas("4");
        Assert.Equal("0", Campo(t));

        // Centro saves zero whatever was typed under the other directions.
        t.Tocar(t.Achar<GroupButton>("BtnCentro"));
        t.Tocar(salvar);
        await Terminal.Esperar(() => t.Achar<DialogHost>("SalvarPopUp").IsOpen);
        Assert.Equal(0, t.Armazenamento.Ler<double?>(Nome));
    }
}
