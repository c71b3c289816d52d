/*
 * Code-behind for an Avalonia view typed to ModeloApresentacaoTelaSelecaoConfiguracao, string and
 * BotaoClickado through its generic base; it adds no logic beyond loading its markup.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.ConfiguracaoAplicativo;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.ConfiguracaoAplicativo;

public partial class ApresentacaoTelaSelecaoConfiguracao : 
    UserControl<
        ModeloApresentacaoTelaSelecaoConfiguracao,
        string,
        BotaoClickado
    >
{
    public ApresentacaoTelaSelecaoConfiguracao()
    {
        // Builds the controls declared in the matching XAML, so named elements exist only after
        // this call.
        InitializeComponent();
    }
}
