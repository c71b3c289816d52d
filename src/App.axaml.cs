/*
 * Loads the XAML. On desktop it makes one window and a Navegacao over the built service container,
 * runs the flow once the window opens, and shuts the program down when the flow returns.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.DependencyInversion;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos;

public partial class App : Application
{
    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    /// <summary>Opens the window and runs the flow; the program ends when the flow does.</summary>
    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var janela = new Window { Width = 1280, Height = 800, Title = "Aplicativos" };
            var navegacao = new Navegacao(new ApresentacaoAplicativosContainerBuilder().Build(), janela);
            // The flow waits for Opened so the window is showing before the first screen is set
            // into it. The first command-line argument names a single screen to run; with none
            // given, the full flow runs.
            janela.Opened += async (_, _) =>
            {
                await navegacao.Executar(desktop.Args?.FirstOrDefault());
                // Reached only when the flow returns. If the flow throws, the program is not shut
                // down here.
                desktop.Shutdown();
            };
            desktop.MainWindow = janela;
        }

        base.OnFrameworkInitializationCompleted();
    }
}
