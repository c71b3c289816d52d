using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.ConfiguracaoAplicativo;

/// <summary>
/// The settings selection screen: titled with the text it is opened with, it concludes with the tile
/// chosen, or with Nenhum on Voltar.
/// </summary>
public partial class ModeloApresentacaoTelaSelecaoConfiguracao : ModeloApresentacao<string, BotaoClickado>
{
    [ObservableProperty]
    private string? tituloConfigurar;

    public ModeloApresentacaoTelaSelecaoConfiguracao()
    {
        BtnConfigurarAplicativo = new RelayCommand(() => Concluir(BotaoClickado.ConfigurarAplicativo));
        BtnPlaca = new RelayCommand(() => Concluir(BotaoClickado.Placa));
        BtnProtocolo = new RelayCommand(() => Concluir(BotaoClickado.Protocolo));
    }

    public IRelayCommand BtnConfigurarAplicativo { get; }

    public IRelayCommand BtnPlaca { get; }

    public IRelayCommand BtnProtocolo { get; }

    protected override Task Iniciar(string? entrada)
    {
        TituloConfigurar = entrada;
        return Task.CompletedTask;
    }
}
