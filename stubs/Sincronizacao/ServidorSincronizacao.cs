// Stand-in for the sync server (a server that can't be had here): a folder on this machine plays it.
namespace Solribex.Infraestrutura.Sincronizacao;

/// <summary>
/// The sync server, played by a folder (setting SOLRIBEX_SERVIDOR, else "servidor" inside the data
/// folder). It is reachable while that folder can be used. It holds the JSON documents the devices
/// sent, one file per document in a folder per collection.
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

    /// <summary>The documents of that collection, by id.</summary>
    public Dictionary<string, string> Listar(string colecao) =>
        Directory.Exists(Colecao(colecao))
            ? Directory.GetFiles(Colecao(colecao), "*.json")
                .ToDictionary(arquivo => Path.GetFileNameWithoutExtension(arquivo), File.ReadAllText)
            : [];

    /// <summary>Stores the document under that id, in place of the one it held.</summary>
    public void Gravar(string colecao, string id, string json)
    {
        Directory.CreateDirectory(Colecao(colecao));
        File.WriteAllText(Path.Combine(Colecao(colecao), id + ".json"), json);
    }

    private string Colecao(string colecao) => Path.Combine(Pasta, colecao);
}
