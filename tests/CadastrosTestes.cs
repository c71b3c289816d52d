using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.VisualTree;
using NetTopologySuite.Features;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.Components;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarFazenda;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarTalhao;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarFazenda;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarTalhao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;
using Solribex.Mathematics.Model.GeoMapping;

namespace Solribex.Maquina.Apresentacao.Testes;

/// <summary>The farm and talhão registrations (issues 4 and 5), with "," as the culture's separator.</summary>
public sealed class CadastrosTestes : IDisposable
{
    /// <summary>A square (longitude, latitude) with a hole: two rings, in the shapefile's order.</summary>
    private static readonly Polygon Quadra = (Polygon)Wkt("POLYGON ((-47.9 -15.8, -47.9 -15.7, -47.8 -15.7, -47.8 -15.8, "
        + "-47.9 -15.8), (-47.87 -15.77, -47.85 -15.77, -47.85 -15.75, -47.87 -15.75, -47.87 -15.77))");

    private readonly CultureInfo? cultura = CultureInfo.DefaultThreadCurrentCulture;

    public CadastrosTestes() => CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("pt-BR");

    public void Dispose() => CultureInfo.DefaultThreadCurrentCulture = cultura;

    [AvaloniaFact]
    public async Task CadastraFazendaComContornoEAEdita()
    {
        var t = new Terminal();
        var shp = Shapefile(t, "sede", Quadra);
        File.Move(shp, shp = Path.ChangeExtension(shp, ".SHP"));
        t.Executar("ApresentacaoCadastroFazenda");
        var modelo = (await t.Tela<ApresentacaoCadastroFazenda>()).ModeloApresentacao;
        Assert.Equal("Cadastrar Fazenda", modelo.TituloCadastro);
        Digitar(t, "TextBoxNome", "Sede");
        Digitar(t, "HectaresFazendaTextBox", "12,5");
        Carregar(t, shp);
        Assert.Equal("sede.SHP", Arquivo(t));
        Assert.Contains("Fazenda salva com sucesso.", await Salvar(t, t.Fluxo));
        var fazenda = Assert.Single(t.Armazenamento.Ler<List<Fazenda>>(Armazenamento.Fazendas)!);
        Assert.Equal(("Sede", 12.5), (fazenda.Nome, fazenda.Hectares));
        Assert.Equal(Aneis(Quadra), Pontos(fazenda.Contorno));

        var edicao = t.Navegacao.Abrir<ModeloApresentacaoCadastroFazenda, IdentidadeFazenda, Void>(fazenda.Identidade);
        modelo = (await t.Tela<ApresentacaoCadastroFazenda>()).ModeloApresentacao;
        Assert.Equal(("Editar Fazenda", "Sede", "12,5", "Contorno salvo"),
            (modelo.TituloCadastro, Texto(t, "TextBoxNome"), Texto(t, "HectaresFazendaTextBox"), Arquivo(t)));
        Assert.Equal(Aneis(Quadra), Pontos(modelo.GeoPoligonos));
        Digitar(t, "TextBoxNome", "Sede Nova");
        await Salvar(t, edicao);
        var editada = Assert.Single(t.Armazenamento.Ler<List<Fazenda>>(Armazenamento.Fazendas)!);
        Assert.Equal((fazenda.Identidade, "Sede Nova", 12.5), (editada.Identidade, editada.Nome, editada.Hectares));
        Assert.Equal(Aneis(Quadra), Pontos(editada.Contorno));
    }

    [AvaloniaFact]
    public async Task CadastraTalhaoNaFazendaEscolhidaEOEdita()
    {
        var t = new Terminal();
        var beta = new Fazenda(new(Guid.NewGuid()), "Beta", 20, []);
        t.Armazenamento.Gravar(Armazenamento.Fazendas, new List<Fazenda> { new(new(Guid.NewGuid()), "Alfa", 10, []), beta });
        var shp = Shapefile(t, "talhao.norte", Quadra);
        t.Executar("ApresentacaoCadastroTalhao");
        await t.Tela<ApresentacaoCadastroTalhao>();
        var fazendas = t.Achar<VComboBox>();
        Assert.Equal(["Alfa", "Beta"], fazendas.Items.Cast<Fazenda>().Select(f => f.Nome));
        fazendas.SelectedIndex = 1;
        Digitar(t, "TextBoxNome", "T1");
        Digitar(t, "TextBoxCultura", "Soja");
        Digitar(t, "TextBoxHectares", "3,5");
        Carregar(t, shp);
        Assert.Contains("Talhão salvo com sucesso.", await Salvar(t, t.Fluxo));
        var talhao = Assert.Single(t.Armazenamento.Ler<List<Talhao>>(Armazenamento.Talhoes)!);
        Assert.Equal((beta.Identidade, "T1", "Soja", 3.5), (talhao.Fazenda, talhao.Nome, talhao.Descricao, talhao.Hectares));
        Assert.Equal(Aneis(Quadra), Pontos(talhao.Contorno));

        _ = t.Navegacao.Abrir<ModeloApresentacaoCadastroTalhao, IdentidadeTalhao, Void>(talhao.Identidade);
        var modelo = (await t.Tela<ApresentacaoCadastroTalhao>()).ModeloApresentacao;
        Assert.Equal(("Editar Talhão", "Beta", "T1", "Soja", "3,5"), (modelo.TituloCadastro, ((Fazenda)t.Achar<VComboBox>().SelectedItem!).Nome,
            Texto(t, "TextBoxNome"), Texto(t, "TextBoxCultura"), Texto(t, "TextBoxHectares")));
        Assert.Equal(Aneis(Quadra), Pontos(modelo.GeoPoligonos));
    }

    [AvaloniaFact]
    public async Task SalvarPedeNomeHectaresAcimaDeZeroEFazenda()
    {
        CultureInfo.DefaultThreadCurrentCulture = null;
        var t = new Terminal();
        t.Armazenamento.Gravar(Armazenamento.Fazendas, new List<Fazenda> { new(new(Guid.NewGuid()), "Alfa", 10, []) });
        t.Executar("ApresentacaoCadastroFazenda");
        await t.Tela<ApresentacaoCadastroFazenda>();
        var salvar = t.Botao("Salvar");
        Assert.False(salvar.IsEffectivelyEnabled);
        Digitar(t, "TextBoxNome", "Sede");
        foreach (var (hectares, pode) in new[] { ("0", false), ("ab", false), ("0,5", true) })
        {
            Digitar(t, "HectaresFazendaTextBox", hectares);
            Assert.Equal(pode, salvar.IsEffectivelyEnabled);
        }
        Digitar(t, "TextBoxNome", " ");
        Assert.False(salvar.IsEffectivelyEnabled);
        t.Tocar(t.Botao("Voltar"));
        await Terminal.Esperar(() => t.Fluxo.IsCompleted);

        t.Executar("ApresentacaoCadastroTalhao");
        await t.Tela<ApresentacaoCadastroTalhao>();
        salvar = t.Botao("Salvar");
        Digitar(t, "TextBoxNome", "T1");
        Digitar(t, "TextBoxHectares", "2");
        Assert.False(salvar.IsEffectivelyEnabled);
        t.Achar<VComboBox>().SelectedIndex = 0;
        Assert.True(salvar.IsEffectivelyEnabled);
    }

    [AvaloniaFact]
    public async Task ContornoRuimEAvisadoELimparODescarta()
    {
        var t = new Terminal();
        var corrompido = Shapefile(t, "corrompido", Quadra);
        File.WriteAllText(corrompido, new string('x', 200));
        var pontos = Shapefile(t, "pontos", Wkt("POINT (-47.9 -15.8)"));
        var sede = Shapefile(t, "sede", Quadra);
        t.Executar("ApresentacaoCadastroFazenda");
        var modelo = (await t.Tela<ApresentacaoCadastroFazenda>()).ModeloApresentacao;
        var (enviar, lixeira) = (Enviar(t), Botao(t, b => b.Command == modelo.ComandoLimpar));
        var semContorno = lixeira.VNormalBackground;
        Carregar(t, corrompido);
        Assert.Contains("Arquivo Corrompido", await Mensagem(t));
        Carregar(t, pontos);
        Assert.Contains("Arquivo Faltando", await Mensagem(t));
        Assert.Equal((true, "Nenhum arquivo"), (enviar.IsEffectivelyEnabled, Arquivo(t)));

        Carregar(t, sede);
        Assert.Equal((false, "sede.shp"), (enviar.IsEffectivelyEnabled, Arquivo(t)));
        Assert.NotEqual(semContorno, lixeira.VNormalBackground);
        t.Tocar(lixeira);
        Assert.Equal((true, "Nenhum arquivo", semContorno), (enviar.IsEffectivelyEnabled, Arquivo(t), lixeira.VNormalBackground));
    }

    private static Geometry Wkt(string texto) => new WKTReader().Read(texto);

    private static double[][] Aneis(Polygon poligono) =>
        poligono.InteriorRings.Prepend(poligono.ExteriorRing).Select(a => a.Coordinates.SelectMany(c => new[] { c.Y, c.X }).ToArray()).ToArray();

    private static double[][] Pontos(GeoPolygon2D[] contorno) =>
        contorno.Select(p => p.Points.SelectMany(c => new[] { c.Latitude.Value, c.Longitude.Value }).ToArray()).ToArray();

    private static string Shapefile(Terminal t, string nome, Geometry geometria)
    {
        var shp = Path.Combine(t.Dados, nome + ".shp");
        NetTopologySuite.IO.Esri.Shapefile.WriteAllFeatures([new Feature(geometria, new AttributesTable { { "nome", nome } })], shp);
        return shp;
    }

    /// <summary>Opens the loader and loads the pair as it does after the pick.</summary>
    private static void Carregar(Terminal t, string shp)
    {
        t.Tocar(Enviar(t));
        var carregador = t.Achar<LoadShapeFilesControl>("LoadShape");
        var nome = Path.GetFileName(shp);
        carregador.FileShape = new(nome, File.OpenRead(shp));
        carregador.FileDBase = new(Path.ChangeExtension(nome, ".dbf"), File.OpenRead(Path.ChangeExtension(shp, ".dbf")));
        carregador.NomeArquivoShape = nome;
        carregador.CarregarHabilitado = true;
        t.Tocar(t.Achar<Button>("PART_Button_Load"));
    }

    private static void Digitar(Terminal t, string campo, string texto)
    {
        var caixa = t.Achar<VTextBoxWithLabel>(campo).GetVisualDescendants().OfType<TextBox>().First();
        caixa.Text = texto;
        caixa.RaiseEvent(new KeyEventArgs { RoutedEvent = InputElement.KeyUpEvent, Key = Key.Enter });
    }

    private static string? Texto(Terminal t, string campo) => t.Achar<VTextBoxWithLabel>(campo).VText;

    /// <summary>The contour's file text, beside the upload button.</summary>
    private static string? Arquivo(Terminal t) => ((TextBlock)((Border)((Panel)Enviar(t).Parent!).Children[0]).Child!).Text;

    private static VButton Enviar(Terminal t) => Botao(t, b => b.VNormalIconOne == Application.Current!.Resources["IconUpload"]);

    private static VButton Botao(Terminal t, Func<VButton, bool> qual)
    {
        t.Janela.UpdateLayout();
        return t.Janela.GetVisualDescendants().OfType<VButton>().First(qual);
    }

    /// <summary>Saves, closes the message and waits for the screen to conclude.</summary>
    private static async Task<string?[]> Salvar(Terminal t, Task tela)
    {
        t.Tocar(t.Botao("Salvar"));
        var textos = await Mensagem(t);
        await Terminal.Esperar(() => tela.IsCompleted);
        return textos;
    }

    /// <summary>Closes the message pop-up, giving the texts it showed.</summary>
    private static async Task<string?[]> Mensagem(Terminal t)
    {
        var popup = t.Achar<DialogHost>("popupMensagem");
        await Terminal.Esperar(() => popup.IsOpen);
        t.Janela.UpdateLayout();
        var textos = popup.GetVisualDescendants().OfType<TextBlock>().Select(b => b.Text).ToArray();
        t.Tocar(popup.GetVisualDescendants().OfType<VButton>().First());
        return textos;
    }
}
