/*
 * Fills the farm form and saves it. Iniciar, given an identity, copies that stored farm's name,
 * hectares and contour into the fields; given none, it leaves them empty for a new farm.
 * ValidarCampos enables saving only with a non-blank name and hectares read as above zero. Salvar
 * builds a Fazenda from the fields and passes it to Gravar with a predicate that matches on its
 * identity.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarFazenda;

/// <summary>Registers a new farm, or edits the one given: name, hectares and contour.</summary>
public partial class ModeloApresentacaoCadastroFazenda()
    : ModeloApresentacaoCadastroContorno<IdentidadeFazenda, Void>(nameof(ArquivoSelecionado))
{
    /// <summary>
    /// Kept from Iniciar for Salvar: null means a new farm, so Salvar makes a fresh Guid; otherwise
    /// the same identity lets Gravar's predicate find the stored farm.
    /// </summary>
    private IdentidadeFazenda? identidade;

    [ObservableProperty]
    private string tituloCadastro = string.Empty;

    [ObservableProperty]
    private string nomeFazenda = string.Empty;

    [ObservableProperty]
    private string hectaresFazenda = string.Empty;

    [ObservableProperty]
    private bool podeSalvar;

    public string ArquivoSelecionado => TextoArquivo;

    public IAsyncRelayCommand ComandoSalvar => SalvarCommand;

    /// <summary>Saving needs the name and hectares above zero.</summary>
    public void ValidarCampos() => PodeSalvar = !string.IsNullOrWhiteSpace(NomeFazenda) && LerHectares(HectaresFazenda) > 0;

    protected override Task Iniciar(IdentidadeFazenda? entrada)
    {
        identidade = entrada;
        TituloCadastro = entrada is null ? "Cadastrar Fazenda" : "Editar Fazenda";
        if (entrada is not null)
        {
            // Single throws unless exactly one stored farm has this identity, and the ! assumes
            // the farm list was already stored.
            var fazenda = Armazenamento.Ler<List<Fazenda>>(Armazenamento.Fazendas)!.Single(f => f.Identidade == entrada);
            NomeFazenda = fazenda.Nome;
            HectaresFazenda = EscreverHectares(fazenda.Hectares);
            GeoPoligonos = fazenda.Contorno;
        }

        return Task.CompletedTask;
    }

    [RelayCommand]
    private Task Salvar()
    {
        // Reusing the identity when editing is what makes the predicate below match the stored
        // record rather than none.
        var fazenda = new Fazenda(identidade ?? new(Guid.NewGuid()), NomeFazenda, LerHectares(HectaresFazenda), GeoPoligonos);
        return Gravar(Armazenamento.Fazendas, fazenda, f => f.Identidade == fazenda.Identidade, "Fazenda salva com sucesso.");
    }
}
