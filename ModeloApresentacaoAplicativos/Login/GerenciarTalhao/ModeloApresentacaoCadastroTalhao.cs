using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarTalhao;

public partial class ModeloApresentacaoCadastroTalhao : ModeloApresentacao<IdentidadeTalhao, Void>
{
    public event EventHandler? ShowMessageEvent;

    public bool IsOnline { get; private set; }

    public string Hectares { get; set; } = string.Empty;

    public string PopupMensagem { get; private set; } = string.Empty;

    public string PopupTitle { get; private set; } = string.Empty;

    public bool PopupExecuteGoBack { get; private set; }

    public void ValidarCampos() => ShowMessageEvent?.Invoke(this, EventArgs.Empty);
}
