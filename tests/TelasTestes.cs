/*
 * Checks every screen type in the presentation assembly, found by scanning for IApresentacao<>
 * implementations. Each one must resolve from the DI container, open by name in its own Terminal,
 * lay out with visible text and return through its view model's Voltar. A second test shows a
 * message dialog with DialogHost.Show over an open screen and closes it with its button.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.DependencyInversion;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarFazenda;

namespace Solribex.Maquina.Apresentacao.Testes;

public class TelasTestes
{
    [AvaloniaFact]
    public async Task CadaTelaRegistradaAbrePeloNomeEDesenhaSeusControles()
    {
        var servicos = new ApresentacaoAplicativosContainerBuilder().Build();
        var telas = typeof(Navegacao).Assembly.GetTypes()
            .Where(tipo => tipo.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IApresentacao<>)))
            .ToList();
        // The count is fixed at 11, so adding or removing a screen type makes this assertion fail.
        Assert.Equal(11, telas.Count);

        foreach (var tipo in telas)
        {
            Assert.NotNull(servicos.GetService(tipo));
            // Each type gets its own Terminal, and its window is closed at the end, so no screen
            // shares a window with another.
            var terminal = new Terminal();
            terminal.Executar(tipo.Name);
            await Terminal.Esperar(() => terminal.Janela.Content?.GetType() == tipo);
            var tela = (Control)terminal.Janela.Content!;
            // UpdateLayout forces a layout pass so that IsEffectivelyVisible reflects what is
            // drawn.
            terminal.Janela.UpdateLayout();
            Assert.True(tela.IsAttachedToVisualTree());
            Assert.Contains(tela.GetVisualDescendants(), v => v is TextBlock { Text.Length: > 0 } texto && texto.IsEffectivelyVisible);

            // The call is dynamic because each screen has its own view model type. Some screens go
            // back to another screen instead of ending the flow, so the wait accepts either
            // outcome.
            await ((dynamic)tela).ModeloApresentacao.Voltar();
            await Terminal.Esperar(() => terminal.Fluxo.IsCompleted || terminal.Janela.Content?.GetType() != tipo);
            terminal.Janela.Close();
        }
    }

    [AvaloniaFact]
    public async Task DialogoAbertoPorShowFechaPeloSeuBotao()
    {
        var terminal = new Terminal();
        terminal.Executar(nameof(ApresentacaoCadastroFazenda));
        await terminal.Tela<ApresentacaoCadastroFazenda>();

        // The dialog is shown with the identifier popupMensagem over the open
        // ApresentacaoCadastroFazenda screen.
        var dialogo = DialogHost.Show(DialogType.MessageOk,
            new PopupConfigParams { TitleText = "Aviso", ContentText = "Texto do aviso", OkButtonText = "Entendi" },
            "popupMensagem");
        await Terminal.Esperar(() => terminal.Janela.GetVisualDescendants().OfType<TextBlock>().Any(t => t.Text == "Texto do aviso"));
        // The task returned by Show stays pending while the dialog is open.
        Assert.False(dialogo.IsCompleted);

        var botao = terminal.Janela.GetVisualDescendants().OfType<VButton>().Single(b => b.VText == "Entendi");
        // Click is raised directly as a routed event on the VButton whose VText is Entendi.
        botao.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        await Terminal.Esperar(() => dialogo.IsCompleted);
        // The text may remain in the visual tree, but it must no longer be visible once the dialog
        // has completed.
        Assert.DoesNotContain(terminal.Janela.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == "Texto do aviso" && t.IsEffectivelyVisible);
    }
}
