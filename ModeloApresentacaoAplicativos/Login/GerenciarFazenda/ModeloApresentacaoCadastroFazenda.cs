using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarFazenda;

public partial class ModeloApresentacaoCadastroFazenda : ModeloApresentacao<IdentidadeFazenda, Void>
{
    public event EventHandler? ShowMessageEvent;

    public string HectaresFazenda { get; set; } = string.Empty;

    public string PopupMensagem { get; private set; } = string.Empty;

    public string PopupTitle { get; private set; } = string.Empty;

    public bool PopupExecuteGoBack { get; private set; }

    public void ValidarCampos() => ShowMessageEvent?.Invoke(this, EventArgs.Empty);
}
