/*
 * A view control for the manual section configuration, typed by its generic base to a presentation
 * model, a controller type identity and Void; its constructor only builds the layout.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

/// <summary>
/// Apresentação da configuração de seção manual.
/// </summary>
public partial class ApresentacaoConfiguracaoSecaoManual
    : UserControl<ModeloApresentacaoConfiguracaoSecaoManual, IdentidadeTipoControlador, Void>
{
    /// <summary>
    /// Construtor.
    /// </summary>
    public ApresentacaoConfiguracaoSecaoManual()
    {
        // Loads the control's XAML layout, so named child elements exist only after this call.
        InitializeComponent();
    }
}
