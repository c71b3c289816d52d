namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Enums;

/// <summary>The direction label that the keypad's text is copied to.</summary>
public enum LabelSelectedDeslocamentoGps
{
    Nenhum,
    CampoTextoUm,
    CampoTextoDois
}
