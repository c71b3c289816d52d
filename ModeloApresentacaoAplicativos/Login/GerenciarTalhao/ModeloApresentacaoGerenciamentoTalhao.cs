using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoLogin.GerenciarTalhao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarTalhao;

public partial class ModeloApresentacaoGerenciamentoTalhao : ModeloApresentacao<IdentidadeFazenda, Talhao>
{
    [ObservableProperty]
    private TalhaoItem? talhaoSelecionado;

    public event EventHandler? ShowMessageEvent;

    public bool IsOnline { get; private set; }

    public string PopupMensagem { get; private set; } = string.Empty;

    public string PopupTitle { get; private set; } = string.Empty;

    public bool PopupExecuteGoBack { get; private set; }

    public IRelayCommand ComandoEditar { get; } = new RelayCommand(() => { });

    public Task ObterTalhoes() => Task.CompletedTask;

    public Task ExcluirTalhao(TalhaoItem? talhao)
    {
        ShowMessageEvent?.Invoke(this, EventArgs.Empty);
        return Task.CompletedTask;
    }
}
