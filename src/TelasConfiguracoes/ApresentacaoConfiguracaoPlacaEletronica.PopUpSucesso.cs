/*
 * Builds the content of the success pop-up for the electronic board configuration screen. The
 * constructor loads the component and then gives salvarPopUp a content template made in code. Each
 * time the template runs, it builds a fresh framed panel with a title, a message and a close
 * button. That button's command is bound by element name to the pop-up's own CloseDialogCommand.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes
{
    public partial class ApresentacaoConfiguracaoPlacaEletronica : UserControl<ModeloApresentacaoConfiguracaoPlacaEletronica, Void, Void>
    {
        public ApresentacaoConfiguracaoPlacaEletronica()
        {
            // Runs before InicializarPreview, which uses the salvarPopUp field set up with the
            // component.
            this.InitializeComponent();

            InicializarPreview();
        }

        private void InicializarPreview()
        {
            // The template is assigned once here; the pop-up then builds its content from it
            // whenever it needs to.
            salvarPopUp.DialogContentTemplate = CriarTemplateSucesso();
        }

        private IDataTemplate CriarTemplateSucesso()
        {
            // Both factory arguments are discarded, so the content is the same whatever data the
            // dialog passes, and every call creates new controls.
            return new FuncDataTemplate<object>((_, _) =>
            {
                var painel = new StackPanel();

                painel.Children.Add(new TextBlock
                {
                    Margin = new Thickness(0, 24, 0, 24),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    FontSize = 38,
                    FontWeight = FontWeight.SemiBold,
                    Foreground = new ImmutableSolidColorBrush(Color.FromUInt32(0xFFFFFFFF)),
                    Text = "Sucesso!"
                });

                painel.Children.Add(new TextBlock
                {
                    Margin = new Thickness(0, 0, 0, 24),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    FontSize = 24,
                    Foreground = new ImmutableSolidColorBrush(Color.FromUInt32(0xFFFFFFFF)),
                    Text = "As configurações da aplicação foram salvas."
                });

                var botaoFechar = new VButton
                {
                    Width = 350,
                    Height = 70,
                    VCornerRadius = new CornerRadius(8),
                    VNormalBackground = new ImmutableSolidColorBrush(Color.FromUInt32(0xFF5DE4FF)),
                    VNormalForeground = new ImmutableSolidColorBrush(Color.FromUInt32(0xFF000000)),
                    VPressedBackground = new ImmutableSolidColorBrush(Color.FromUInt32(0xFF43B6DB)),
                    VPressedForeground = new ImmutableSolidColorBrush(Color.FromUInt32(0xFF000000)),
                    VText = "Fechar",
                    VTextHorizontalAlignment = HorizontalAlignment.Center,
                    VTextVerticalAlignment = VerticalAlignment.Center
                };
                // The leading "#" makes the path look up an element named salvarPopUp. The
                // template's controls need this user control's name scope to resolve it. The scope
                // is held by a weak reference so the binding does not keep it alive.
                botaoFechar.Bind(Button.CommandProperty, new Binding("#salvarPopUp.CloseDialogCommand")
                {
                    NameScope = new System.WeakReference<INameScope>(NameScope.GetNameScope(this))
                });
                painel.Children.Add(botaoFechar);

                // The fixed 860 by 257 size frames the stacked content: two text blocks, their
                // margins and the 70-high button.
                return new Border
                {
                    Width = 860,
                    Height = 257,
                    Background = new ImmutableSolidColorBrush(Color.FromUInt32(0xFF101010)),
                    CornerRadius = new CornerRadius(12),
                    Child = painel
                };
            });
        }
    }
}
