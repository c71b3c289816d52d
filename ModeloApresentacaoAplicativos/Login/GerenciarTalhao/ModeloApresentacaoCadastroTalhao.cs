/*
 * Fills the talhão form and saves it. Iniciar loads every stored farm for the farm choice and,
 * given an identity, copies the stored talhão, its farm, hectares and contour into the screen.
 * Name and description are edited on RegistroTalhao itself, while farm and hectares have their own
 * fields. ValidarCampos requires a chosen farm, a non-blank name and hectares above zero. Salvar
 * copies RegistroTalhao with those fields and hands it to Gravar, matched on its identity.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Infraestrutura.Sincronizacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarTalhao;

/// <summary>Registers a new talhão under a chosen farm, or edits the one given.</summary>
public partial class ModeloApresentacaoCadastroTalhao()
    : ModeloApresentacaoCadastroContorno<IdentidadeTalhao, Void>(nameof(ArquivoContorno))
{
    [ObservableProperty]
    private string tituloCadastro = string.Empty;

    [ObservableProperty]
    private List<Fazenda> listaFazenda = [];

    [ObservableProperty]
    private Fazenda? fazendaSelecionada;

    /// <summary>The talhão being edited, or the new one (its farm is the chosen one when saved).</summary>
    [ObservableProperty]
    private Talhao registroTalhao = new(new(Guid.NewGuid()), null!, string.Empty, string.Empty, 0, []);

    [ObservableProperty]
    private string hectares = string.Empty;

    [ObservableProperty]
    private bool botaoSalvarHabilitado;

    public string ArquivoContorno => TextoArquivo;

    /// <summary>
    /// Read once when the view model is created and never refreshed.
    /// </summary>
    public bool IsOnline { get; } = ServidorSincronizacao.Configurado(Armazenamento.PastaDados).IsOnline;

    public IAsyncRelayCommand ComandoSalvar => SalvarCommand;

    /// <summary>Saving needs a farm, the name and hectares above zero.</summary>
    public void ValidarCampos() => BotaoSalvarHabilitado =
        FazendaSelecionada is not null && !string.IsNullOrWhiteSpace(RegistroTalhao.Nome) && LerHectares(Hectares) > 0;

    protected override Task Iniciar(IdentidadeTalhao? entrada)
    {
        TituloCadastro = entrada is null ? "Cadastrar Talhão" : "Editar Talhão";
        // With no stored farms the list is empty, so no farm can be chosen and ValidarCampos keeps
        // saving off.
        ListaFazenda = Armazenamento.Ler<List<Fazenda>>(Armazenamento.Fazendas) ?? [];
        if (entrada is not null)
        {
            RegistroTalhao = Armazenamento.Ler<List<Talhao>>(Armazenamento.Talhoes)!.Single(t => t.Identidade == entrada);
            // FirstOrDefault leaves no farm chosen when the talhão's farm is no longer stored, and
            // saving stays off until another farm is picked.
            FazendaSelecionada = ListaFazenda.FirstOrDefault(f => f.Identidade == RegistroTalhao.Fazenda);
            Hectares = EscreverHectares(RegistroTalhao.Hectares);
            GeoPoligonos = RegistroTalhao.Contorno;
        }

        return Task.CompletedTask;
    }

    [RelayCommand]
    private Task Salvar()
    {
        // The with copy keeps the identity, name and description of RegistroTalhao. The ! relies
        // on ValidarCampos having required a chosen farm.
        var talhao = RegistroTalhao with
        {
            Fazenda = FazendaSelecionada!.Identidade,
            Hectares = LerHectares(Hectares),
            Contorno = GeoPoligonos,
        };
        // Matching on the kept identity makes an edit replace the stored talhão, and a new one
        // gets the Guid made when the view model was created.
        return Gravar(Armazenamento.Talhoes, talhao, t => t.Identidade == talhao.Identidade, "Talhão salvo com sucesso.");
    }
}
