/*
 * Farm registration screen that connects a labelled form to its view model. It cleans the hectares
 * entry down to digits and at most one culture decimal separator before storing it in the model. A
 * label description is shown while a box has focus, and otherwise only when the box holds text.
 * Field validation runs on load and on each key release. Messages raised by the view model appear
 * as a dialog over a blurred, dimmed panel, optionally followed by navigating back.
 */
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Media;
using System.Collections.ObjectModel;
using System;
using System.Threading.Tasks;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.Components;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarFazenda;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Avalonia;
using Avalonia.Data;
using System.Text.RegularExpressions;
using System.Linq;
using System.Globalization;
using Avalonia.Controls.Primitives;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarFazenda;

public partial class ApresentacaoCadastroFazenda : UserControl<ModeloApresentacaoCadastroFazenda, IdentidadeFazenda, Void>
{
    #region Construtores
    public ApresentacaoCadastroFazenda()
    {
            InitializeComponent();
            // These two subscriptions are removed in Dispose, so adding a handler here means
            // adding its removal there.
            ModeloApresentacao.ShowMessageEvent += ModeloApresentacao_ShowMessageEvent;
            HectaresFazendaTextBox.PropertyChanged += TextBox_PropertyChanged;
    }
    #endregion
    #region IDispose
    public ObservableCollection<PathIcon> IconsBarraStatus { get; private set; }
    public void Dispose()
    {
            ModeloApresentacao.ShowMessageEvent -= ModeloApresentacao_ShowMessageEvent;
            HectaresFazendaTextBox.PropertyChanged -= TextBox_PropertyChanged;
    }
    #endregion
    #region Override
    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
            base.OnApplyTemplate(e);
            // The list is rebuilt and reassigned to the header each time a template is applied,
            // replacing any earlier icon set.
            IconsBarraStatus = [
                new PathIcon {
                    Data = Geometry.Parse("M6.74096 3.24683C10.0254 3.24683 12.7468 5.96293 12.7468 9.24098C12.7468 9.67805 12.4027 9.99024 11.9961 9.99024C11.5582 9.99024 11.2454 9.67805 11.2454 9.24098C11.2454 6.77463 9.21212 4.74537 6.74096 4.74537C6.30303 4.74537 5.99022 4.43317 5.99022 3.9961C5.99022 3.59024 6.30303 3.24683 6.74096 3.24683ZM6.9912 0C11.9335 0 16 4.05854 16 8.99122C16 9.55317 15.5308 9.99024 14.999 9.99024C14.436 9.99024 13.998 9.55317 13.998 8.99122C13.998 5.15122 10.8387 1.99805 6.9912 1.99805C6.42815 1.99805 5.99022 1.56098 5.99022 0.999024C5.99022 0.468293 6.42815 0 6.9912 0ZM5.8651 10.802L9.55621 14.4546C9.77517 14.6732 9.74389 15.079 9.46237 15.2351C7.02248 16.5463 3.92571 16.1717 1.89247 14.1112C-0.172043 12.082 -0.54741 8.99122 0.766373 6.5561C0.891496 6.27512 1.29814 6.2439 1.51711 6.46244L5.17693 10.1151L6.02151 9.2722C5.99022 9.17854 5.99022 9.1161 5.99022 9.02244C5.99022 8.46049 6.42815 8.02341 6.9912 8.02341C7.52297 8.02341 7.99218 8.46049 7.99218 9.02244C7.99218 9.55317 7.52297 10.0215 6.9912 10.0215C6.89736 10.0215 6.80352 9.99024 6.74096 9.95902L5.8651 10.802Z"),
                    Height = 16,
                    Width = 16,
                    Margin = Thickness.Parse("0, 0, 16, 0"),
                    Foreground = Brush.Parse("#76FD9E")
                }
            ];
            header.VSignalIcons = IconsBarraStatus;
    }

    /// <summary>
    /// Runs once the logical tree exists, so the recursive pass can reach every labelled text box
    /// before the first validation sets the model's initial state.
    /// </summary>
    protected override void OnLoaded(RoutedEventArgs e)
    {
            base.OnLoaded(e);
            DisableOrKeepTextBoxDescrption(this);
            ModeloApresentacao.ValidarCampos();
    }
    private void TextBox_PropertyChanged(object sender, AvaloniaPropertyChangedEventArgs e)
    {
            // Only changes to VText are handled; a null new value is ignored, so the model keeps
            // its previous hectares value.
            if (e.Property.Name == "VText")
            {
                if (e.NewValue != null)
                {
                    ModeloApresentacao.HectaresFazenda = SanitizeInput(e.GetNewValue<string>());
                }
            }
    }
    /// <summary>
    /// Keeps digits and the decimal separator, then folds any extra separators into the fraction.
    /// For example, with "," as separator, "1a2,3,4" filters to "12,3,4", has two separators,
    /// splits into "12", "3" and "4" and becomes "12,34". Null or whitespace input gives an empty
    /// string.
    /// </summary>
    private string SanitizeInput(string input)
    {
            if (string.IsNullOrWhiteSpace(input)) return string.Empty;
            // The default thread culture is used when one is set; otherwise the current thread's
            // culture decides the separator.
            var decimalSeparator = (CultureInfo.DefaultThreadCurrentCulture ?? CultureInfo.CurrentCulture).NumberFormat.NumberDecimalSeparator;
            var regex = new Regex(@"^\d*(" + Regex.Escape(decimalSeparator) + @"\d*)?$");

            var filtered = Regex.Replace(input, @"[^\d" + Regex.Escape(decimalSeparator) + "]", string.Empty);

            var decimalCount = filtered.Count(c => c.ToString() == decimalSeparator);
            if (decimalCount > 1)
            {
                var parts = filtered.Split(decimalSeparator);
                filtered = parts[0] + decimalSeparator + string.Join(string.Empty, parts.Skip(1));
            }

            // A result that does not match the digits-separator-digits pattern is returned as an
            // empty string.
            return regex.IsMatch(filtered) ? filtered : string.Empty;
    }
    #endregion
    #region Methods
    /// <summary>
    /// Walks the logical tree depth first, descending into each child control before checking
    /// whether it is a labelled text box itself.
    /// </summary>
    private void DisableOrKeepTextBoxDescrption(Control control)
    {
            if (control == null) return;

            foreach (var child in control.GetLogicalChildren())
            {
                if (child is Control controlChild)
                {
                    DisableOrKeepTextBoxDescrption(controlChild);
                }
                if (child is VTextBoxWithLabel textBox)
                {
                    // Null or empty text is normalised to an empty string so the length check
                    // below can run on it.
                    if (string.IsNullOrEmpty(textBox.VText)) textBox.VText = string.Empty;
                    textBox.VIsDescriptionVisible = textBox.VText?.Length != 0;
                }
            }
    }
    #endregion
    #region Eventos
    private void ModeloApresentacao_ShowMessageEvent(object sender, EventArgs e)
    {
            // Title, text and the go-back flag are read from the model at the moment the event
            // fires.
            ShowMessage(ModeloApresentacao.PopupMensagem, ModeloApresentacao.PopupTitle, ModeloApresentacao.PopupExecuteGoBack).WithSync();
    }
    private void VTextBoxWithLabel_GotFocus(object sender, GotFocusEventArgs e)
    {
            if (sender is VTextBoxWithLabel vTextBoxWithLabel)
            {
                // A null VText is replaced with an empty string before the description is shown.
                if (vTextBoxWithLabel.VText == null) vTextBoxWithLabel.VText = string.Empty;
                vTextBoxWithLabel.VIsDescriptionVisible = true;
            }
    }
    private void VTextBoxWithLabel_LostFocus(object sender, RoutedEventArgs e)
    {
            if (sender is VTextBoxWithLabel vTextBoxWithLabel)
            { 
                if (vTextBoxWithLabel.VText == null) vTextBoxWithLabel.VText = string.Empty;
                // The description stays visible after focus leaves only when the box holds text.
                vTextBoxWithLabel.VIsDescriptionVisible = vTextBoxWithLabel.VText.Length != 0;
                // Runs whenever any labelled box loses focus. Writing VText raises
                // TextBox_PropertyChanged, which stores the cleaned value in the model.
                HectaresFazendaTextBox.VText = SanitizeInput(HectaresFazendaTextBox.VText);
            }
    }
    private void VTextBoxWithLabel_KeyUp(object sender, KeyEventArgs e)
    {
            // Validation runs on every key release, so the model's field state follows each
            // keystroke.
            ModeloApresentacao.ValidarCampos();
    }
    private void Button_Open_Click(object sender, RoutedEventArgs e)
    {
            LoadShape.Show();
    }

    /// <summary>
    /// Blurs and dims the main panel, waits for the single-button dialog to close, restores the
    /// panel, and only then navigates back when goBack is true.
    /// </summary>
    private async Task ShowMessage(string message, string title = "Atenção", bool goBack = false)
    {
            mainPanel.Effect = new BlurEffect()
            {
                Radius = 20
            };
            mainPanel.Opacity = 0.8;
            mainPanel.ZIndex = 0;

            var configParams = new PopupConfigParams()
            {
                TitleText = title,
                TitleImageMargin = Thickness.Parse("0, 0, 10, 0"),
                ContentText = message,
                BorderCornerRadius = new CornerRadius(12),
                NormalButtonBackgroundColor1 = Brush.Parse("#5DE4FF"),
                NormalButtonTextForeground1 = Brush.Parse("#000000"),
                PressedButtonBackgroundColor1 = Brush.Parse("#43B6DB"),
                PressedButtonTextForeground1 = Brush.Parse("#000000")
            };

            // Awaiting the dialog keeps the blur in place until the user dismisses it.
            await DialogHost.Show(DialogType.MessageOk, configParams, "popupMensagem").WithSync();
            mainPanel.Effect = null;
            mainPanel.Opacity = 1;

            // Navigation happens after the panel is restored, so leaving the screen does not keep
            // the blur on the panel.
            if (goBack) await ModeloApresentacao.Voltar().WithSync();
    }
    #endregion
}
