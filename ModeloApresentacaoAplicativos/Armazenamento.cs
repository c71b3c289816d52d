using System.Text.Json;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos;

/// <summary>
/// The device's local storage: one JSON file per name in the data folder (setting SOLRIBEX_DADOS,
/// else the user's local application-data folder).
/// </summary>
public class Armazenamento(string pasta)
{
    public const string Fazendas = "fazendas";
    public const string Talhoes = "talhoes";

    public Armazenamento() : this(PastaDados)
    {
    }

    public static string PastaDados =>
        Environment.GetEnvironmentVariable("SOLRIBEX_DADOS") is { Length: > 0 } pasta
            ? pasta
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Solribex");

    public string Pasta { get; } = pasta;

    /// <summary>What was saved under that name, or null when nothing was.</summary>
    public T? Ler<T>(string nome) =>
        File.Exists(Caminho(nome)) ? JsonSerializer.Deserialize<T>(File.ReadAllText(Caminho(nome))) : default;

    public void Gravar<T>(string nome, T valor)
    {
        Directory.CreateDirectory(Pasta);
        File.WriteAllText(Caminho(nome), JsonSerializer.Serialize(valor));
    }

    /// <summary>Reads the list saved under that name (empty when none), changes it and saves it back.</summary>
    public void Alterar<T>(string nome, Action<List<T>> alteracao)
    {
        var lista = Ler<List<T>>(nome) ?? [];
        alteracao(lista);
        Gravar(nome, lista);
    }

    private string Caminho(string nome) => Path.Combine(Pasta, nome + ".json");
}
