using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

/// <summary>
/// The implement's front/back offset (metres; positive ahead, negative behind, 0 centre), saved for
/// each controller type given.
/// </summary>
public partial class ModeloApresentacaoConfiguracaoDeslocamentoImplementoY : ModeloApresentacao<IdentidadeTipoControlador[], Void>
{
    private IdentidadeTipoControlador[] tipos = [];

    [ObservableProperty]
    private bool isSalvarEnabled;

    /// <summary>Raised when the screen opens, with the saved offset (0 when none).</summary>
    public event Action<double>? InicializarDeslocamento;

    public IRelayCommand<float> ComandoSalvar => SalvarCommand;

    private static string Nome(IdentidadeTipoControlador tipo) => "deslocamento-y-" + tipo.Id;

    protected override Task Iniciar(IdentidadeTipoControlador[]? entrada)
    {
        tipos = entrada!;
        InicializarDeslocamento?.Invoke(tipos.Length > 0 ? Armazenamento.Ler<double>(Nome(tipos[0])) : 0);
        return Task.CompletedTask;
    }

    /// <summary>Saves the signed offset; false when it could not be written.</summary>
    public Task<bool> TaskSalvarDeslocamentoImplemento(float distancia)
    {
        try
        {
            // Through decimal, so that 1.1f is kept as 1.1 and not as 1.100000023841858.
            foreach (var tipo in tipos)
                Armazenamento.Gravar(Nome(tipo), (double)(decimal)distancia);
            return Task.FromResult(true);
        }
        catch (Exception erro) when (erro is IOException or UnauthorizedAccessException)
        {
            return Task.FromResult(false);
        }
    }

    [RelayCommand]
    private Task Salvar(float distancia) => TaskSalvarDeslocamentoImplemento(distancia);
}
