using Avalonia;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos;

internal static class Program
{
    /// <summary>Starts the application; the optional argument is the class name of the screen to open first.</summary>
    [STAThread]
    public static void Main(string[] args) => BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UsePlatformDetect().WithInterFont().LogToTrace();
}
