using Avalonia.Controls;
using Avalonia.Controls.Platform;

using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Dominio.Mensagens.ModuloOperacao;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login;

using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login;

/// <summary>
///   Represents the Initial Login Aplicativo.
/// </summary>
/// <remarks>
///   This partial class displays the logo and the synchronization status during the initial login.
/// </remarks>
public partial class
    ApresentacaoInitialLoginAplicativo : UserControl<ModeloApresentacaoInitialLoginAplicativo, IdentidadeAplicativo
        , IdentidadeSessaoDoDispositivo> {
    /// <summary>
    ///   Initializes a new instance of the <see cref="ApresentacaoInitialLoginAplicativo" /> class.
    /// </summary>
    public ApresentacaoInitialLoginAplicativo() => InitializeComponent();

    /// <summary>
    /// Hides the system bar so the splash fills the screen. It does nothing if the control has no
    /// top level yet or the platform gives no insets manager.
    /// </summary>
    protected override void OnInitialized() {
        base.OnInitialized();
        var window= TopLevel.GetTopLevel(this);
        var insetsManager= window?.InsetsManager;
        // The insets manager is null on platforms with no system bar to control.
        if (insetsManager != null){
            insetsManager.IsSystemBarVisible = false;
        }
    }
}
