// Stand-in for the sync server (a server that can't be had here): a folder on this machine plays it.
namespace Solribex.Infraestrutura.Sincronizacao;

/// <summary>
/// The sync server, played by a folder (setting SOLRIBEX_SERVIDOR, else "servidor" inside the data
/// folder). It is reachable while that folder can be used.
/// </summary>
public class ServidorSincronizacao(string pasta)
{
    public string Pasta { get; } = pasta;

    /// <summary>The server the settings point at, for the device whose data folder is given.</summary>
    public static ServidorSincronizacao Configurado(string pastaDados) =>
        new(Environment.GetEnvironmentVariable("SOLRIBEX_SERVIDOR") is { Length: > 0 } pasta
            ? pasta
            : Path.Combine(pastaDados, "servidor"));

    public bool IsOnline
    {
        get
        {
            try
            {
                Directory.CreateDirectory(Pasta);
                return true;
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
