using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoLogin.GerenciarFazenda;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarFazenda;

public partial class ModeloApresentacaoGerenciamentoFazenda : ModeloApresentacao<Void, Fazenda>
{
    [ObservableProperty]
    private FazendaItem? fazendaSelecionada;

    public event EventHandler? ShowMessageEvent;

    public string PopupMensagem { get; private set; } = string.Empty;

    public string PopupTitle { get; private set; } = string.Empty;

    public bool PopupGoBack { get; private set; }

    public Task EditarFazenda(FazendaItem fazenda) => Task.CompletedTask;

    public Task ExcluirFazenda(FazendaItem fazenda)
    {
        ShowMessageEvent?.Invoke(this, EventArgs.Empty);
        return Task.CompletedTask;
    }
}
