using System.Globalization;
using Avalonia.Media;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Mathematics.Model.GeoMapping;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login;

/// <summary>
/// A registration screen whose record has a contour loaded from a shapefile (farm, talhão): the
/// contour that the loader control hands over, the message pop-up and the saving state.
/// </summary>
/// <param name="propriedadeArquivo">The name under which the screen shows <see cref="TextoArquivo"/>.</param>
public abstract partial class ModeloApresentacaoCadastroContorno<TEntrada, TSaida>(string propriedadeArquivo)
    : ModeloApresentacao<TEntrada, TSaida>
{
    private static readonly IBrush ComContorno = Brush.Parse("#FF575D");
    private static readonly IBrush SemContorno = Brush.Parse("#5A5A5A");

    /// <summary>Each ring of the loaded shapefile, or of the stored record; bound TwoWay to the loader.</summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ArquivoValido), nameof(ButtonTrashColor))]
    private GeoPolygon2D[] geoPoligonos = [];

    /// <summary>The picked .shp's name; bound TwoWay to the loader, which sets it at the pick.</summary>
    [ObservableProperty]
    private string nomeArquivoShape = string.Empty;

    [ObservableProperty]
    private bool processando;

    /// <summary>There is a contour: the upload is off until it is dropped.</summary>
    public bool ArquivoValido => GeoPoligonos.Length > 0;

    public IBrush ButtonTrashColor => ArquivoValido ? ComContorno : SemContorno;

    public IRelayCommand<object> ComandoCarregarArquivos => CarregarArquivosCommand;

    public IRelayCommand ComandoLimpar => LimparCommand;

    /// <summary>The loaded file's name, or what stands for a stored contour or for none.</summary>
    protected string TextoArquivo =>
        !ArquivoValido ? "Nenhum arquivo" : NomeArquivoShape is { Length: > 0 } nome ? nome : "Contorno salvo";

    /// <summary>Hectares as the view's sanitizer leaves them: digits and the default culture's separator.</summary>
    protected static double LerHectares(string texto) =>
        double.TryParse(texto, NumberStyles.AllowDecimalPoint, CultureInfo.DefaultThreadCurrentCulture, out var hectares)
            ? hectares
            : 0;

    protected static string EscreverHectares(double hectares) => hectares.ToString(CultureInfo.DefaultThreadCurrentCulture);

    /// <summary>
    /// Stores the record in place of the one with the same identity, then shows the message; going
    /// back follows its closing.
    /// </summary>
    protected async Task Gravar<T>(string nome, T registro, Predicate<T> mesmo, string mensagem)
    {
        Processando = true;
        await Task.Run(() => Armazenamento.Alterar<T>(nome, registros =>
        {
            registros.RemoveAll(mesmo);
            registros.Add(registro);
        }));
        Processando = false;
        MostrarMensagem("Sucesso", mensagem, true);
    }

    partial void OnGeoPoligonosChanged(GeoPolygon2D[] value) => OnPropertyChanged(propriedadeArquivo);

    /// <summary>
    /// Runs after the loader: its polygons and file name have already come through the bindings;
    /// a failed load is reported with the loader's feedback.
    /// </summary>
    [RelayCommand]
    private void CarregarArquivos(object carregador)
    {
        dynamic controle = carregador;
        if (!(bool)controle.Success)
            MostrarMensagem((string)controle.TitleFeedback, (string)controle.MessageFeedback);
    }

    [RelayCommand]
    private void Limpar()
    {
        NomeArquivoShape = string.Empty;
        GeoPoligonos = [];
    }
}
