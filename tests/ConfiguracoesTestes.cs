/*
 * Drives the GPS, board and settings-selection screens in a headless Avalonia window. Each test
 * starts a screen by name on a fresh Terminal, picks values in its VComboBox controls or touches
 * its buttons, and then checks what storage holds or what the screen shows after it is closed and
 * opened again. Every reopen also asserts that a new screen instance was built, so restored
 * selections must come from saved data and not from the old controls. The selection test redirects
 * the console to catch what its buttons write.
 */
using System.IO.Ports;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Assets;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.ConfiguracaoAplicativo;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Apresentacao.Testes;

/// <summary>The GPS and board settings screens and the settings selection, through the shell.</summary>
public class ConfiguracoesTestes
{
    [AvaloniaFact]
    public async Task GpsGuardaAEscolhaDoAplicativoEAMostraAoReabrir()
    {
        var t = new Terminal();
        t.Executar(nameof(ApresentacaoConfiguracaoGps));
        var tela = await t.Tela<ApresentacaoConfiguracaoGps>();
        var caixas = Caixas(t);
        // Ports are the machine's own (none may exist here): the last one is chosen when there is one.
        Assert.Equal(SerialPort.GetPortNames().Order(), caixas[1].Items.Cast<string>());
        // The three boxes are, in visual order, the source, the port and the rate, matching the
        // ConfiguracaoGps arguments. On a machine with no serial port, LastOrDefault gives null,
        // and the saved record then holds a null port.
        object?[] escolha = ["Externa", caixas[1].Items.Cast<object>().LastOrDefault(), 115200];
        for (var i = 0; i < 3; i++)
            caixas[i].SelectedItem = escolha[i];
        t.Tocar(t.Botao("Salvar"));
        // The storage key joins "gps-" with the application id, so this setting is kept separately
        // for each application.
        Assert.Equal(new ConfiguracaoGps("Externa", (string?)escolha[1], 115200),
            t.Armazenamento.Ler<ConfiguracaoGps>("gps-" + Navegacao.Aplicativo.Id));

        // The back command ends the flow. Waiting for Fluxo to complete before the next Executar
        // keeps the second run from overlapping the first.
        tela.ModeloApresentacao.ComandoVoltar.Execute(null);
        await Terminal.Esperar(() => t.Fluxo.IsCompleted);
        t.Executar(nameof(ApresentacaoConfiguracaoGps));
        Assert.NotSame(tela, await t.Tela<ApresentacaoConfiguracaoGps>());
        // The wait gives the reopened screen time to load the saved values. Selections are
        // compared by value with the original choice, including a null port.
        await Terminal.Esperar(() => Caixas(t).Select(c => c.SelectedItem).SequenceEqual(escolha));
    }

    [AvaloniaFact]
    public async Task PlacaAbreDaSelecaoGuardaMostraSucessoEVoltaASelecao()
    {
        var t = new Terminal();
        t.Executar(nameof(ApresentacaoTelaSelecaoConfiguracao));
        await t.Tela<ApresentacaoTelaSelecaoConfiguracao>();
        t.Tocar(t.Botao("Placa"));
        var placa = await t.Tela<ApresentacaoConfiguracaoPlacaEletronica>();
        var caixas = Caixas(t);
        // This takes the first board port, or null when there is none, with 9600 as the rate.
        object?[] escolha = [caixas[0].Items.Cast<object>().FirstOrDefault(), 9600];
        caixas[0].SelectedItem = escolha[0];
        caixas[1].SelectedItem = escolha[1];

        t.Tocar(t.Botao("Salvar"));
        // The confirmation is found by the name salvarPopUp. It must open on Salvar and close on
        // Fechar.
        var popup = t.Achar<DialogHost>("salvarPopUp");
        Assert.True(popup.IsOpen);
        t.Tocar(t.Botao("Fechar"));
        Assert.False(popup.IsOpen);

        // Here Voltar leads back to the selection screen rather than ending the flow, so Placa can
        // be touched again.
        t.Tocar(t.Botao("Voltar"));
        await t.Tela<ApresentacaoTelaSelecaoConfiguracao>();
        t.Tocar(t.Botao("Placa"));
        Assert.NotSame(placa, await t.Tela<ApresentacaoConfiguracaoPlacaEletronica>());
        await Terminal.Esperar(() => Caixas(t).Select(c => c.SelectedItem).SequenceEqual(escolha));
    }

    [AvaloniaFact]
    public async Task SelecaoTemOTituloDadoEscreveOsBotoesSemTelaEVoltarTermina()
    {
        // The console is swapped because the two buttons touched below are expected to write to
        // standard output instead of opening a screen.
        var saidaOriginal = Console.Out;
        var saida = new StringWriter();
        Console.SetOut(saida);
        try
        {
            var t = new Terminal();
            t.Executar(nameof(ApresentacaoTelaSelecaoConfiguracao));
            var tela = await t.Tela<ApresentacaoTelaSelecaoConfiguracao>();
            Assert.Contains(t.Janela.GetVisualDescendants().OfType<Label>(),
                l => Equals(l.Content, LanguageResources.Configuracoes));
            // Waiting for a later CurrentDeviceTime shows that the header clock advances by
            // itself.
            var hora = tela.ModeloApresentacao.InformacaoHeader.CurrentDeviceTime;
            await Terminal.Esperar(() => tela.ModeloApresentacao.InformacaoHeader.CurrentDeviceTime > hora);

            t.Tocar(t.Botao("Configuração Aplicativo"));
            await Terminal.Esperar(() => saida.ToString().Contains("ConfigurarAplicativo"));
            t.Tocar(t.Botao("Protocolo"));
            await Terminal.Esperar(() => saida.ToString().Contains("Protocolo"));

            t.Tocar(t.Botao("Voltar"));
            await Terminal.Esperar(() => t.Fluxo.IsCompleted);
            // After Voltar on the selection screen, the flow ends and the window is left with no
            // content.
            Assert.Null(t.Janela.Content);
        }
        finally
        {
            // The original writer is restored even when an assertion fails, so later tests do not
            // write into this StringWriter.
            Console.SetOut(saidaOriginal);
        }
    }

    /// <summary>
    /// The boxes are returned in visual-tree order, which the tests rely on when they index them by
    /// position.
    /// </summary>
    private static List<VComboBox> Caixas(Terminal t)
    {
        return t.Janela.GetVisualDescendants().OfType<VComboBox>().ToList();
    }
}
