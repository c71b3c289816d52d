namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.ConfiguracaoAplicativo;

public class ModeloApresentacaoTelaSelecaoConfiguracao : ModeloApresentacao<string, BotaoClickado>
{
}
