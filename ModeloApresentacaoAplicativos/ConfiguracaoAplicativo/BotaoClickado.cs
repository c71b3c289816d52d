namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.ConfiguracaoAplicativo;

/// <summary>The tile chosen on the settings selection screen; Nenhum when the operator goes back.</summary>
public enum BotaoClickado
{
    Nenhum,
    ConfigurarAplicativo,
    Placa,
    Protocolo
}
