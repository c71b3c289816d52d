using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.DependencyInversion;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos;

[assembly: AvaloniaTestApplication(typeof(Solribex.Maquina.Apresentacao.Testes.Terminal))]
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solribex.Maquina.Apresentacao.Testes;

/// <summary>
/// The program as it starts: the real App and container, the shell in a headless window, over a data
/// folder of its own.
/// </summary>
public sealed class Terminal
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    public Terminal()
    {
        Dados = Directory.CreateTempSubdirectory("solribex").FullName;
        Environment.SetEnvironmentVariable("SOLRIBEX_DADOS", Dados);
        Environment.SetEnvironmentVariable("SOLRIBEX_SERVIDOR", null);
        Janela = new Window { Width = 1280, Height = 800 };
        Janela.Show();
        Navegacao = new Navegacao(new ApresentacaoAplicativosContainerBuilder().Build(), Janela);
    }

    public string Dados { get; }

    public Window Janela { get; }

    public Navegacao Navegacao { get; }

    public Armazenamento Armazenamento => new(Dados);

    public Task Fluxo { get; private set; } = Task.CompletedTask;

    /// <summary>Starts the flow as the program does, with the screen's name as argument, or none.</summary>
    public void Executar(string? tela = null) => Fluxo = Navegacao.Executar(tela);

    /// <summary>Waits for the screen of that type to show, and gives it.</summary>
    public async Task<T> Tela<T>() where T : Control
    {
        await Esperar(() => Janela.Content is T);
        return (T)Janela.Content!;
    }

    /// <summary>Runs the UI until the condition holds.</summary>
    public static async Task Esperar(Func<bool> condicao, int segundos = 10)
    {
        var fim = DateTime.UtcNow.AddSeconds(segundos);
        while (!condicao())
        {
            if (DateTime.UtcNow > fim)
                throw new TimeoutException("A condição não se cumpriu.");
            Dispatcher.UIThread.RunJobs();
            await Task.Delay(10);
        }
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>A tap (press and release) at the middle of the control, as the operator's finger.</summary>
    public void Tocar(Control controle)
    {
        Janela.UpdateLayout();
        var ponto = controle.TranslatePoint(new Point(controle.Bounds.Width / 2, controle.Bounds.Height / 2), Janela)!.Value;
        Janela.MouseDown(ponto, MouseButton.Left);
        Janela.MouseUp(ponto, MouseButton.Left);
        Janela.MouseMove(default);
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>The visible button with that text.</summary>
    public VButtonBase Botao(string texto)
    {
        Janela.UpdateLayout();
        return Janela.GetVisualDescendants().OfType<VButtonBase>().First(b => b.VText == texto && b.IsEffectivelyVisible);
    }

    /// <summary>The control of that type and name on the screen, or the first of that type.</summary>
    public T Achar<T>(string? nome = null) where T : Control
    {
        Janela.UpdateLayout();
        return Janela.GetVisualDescendants().OfType<T>().First(c => nome is null || c.Name == nome);
    }
}
