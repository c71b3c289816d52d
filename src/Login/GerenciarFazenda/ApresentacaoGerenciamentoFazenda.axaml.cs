/*
 * Avalonia code-behind for a view that lists farm items and lets the user edit or delete them,
 * with the actual work done by its presentation model. When the model raises its message event,
 * the view reads the popup text, title and go-back flag from the model and shows a modal dialog,
 * blurring and dimming mainPanel while the dialog is open. Deletion takes two steps: the delete
 * button dims the panel and stores the clicked item in FazendaSelecionada, then the confirm button
 * restores the panel and asks the model to delete that stored item. The close button only restores
 * the panel.
 */
using System;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using System.Collections.ObjectModel;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarFazenda;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoLogin.GerenciarFazenda;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using System.Diagnostics.CodeAnalysis;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarFazenda;

/// <summary>
/// Cabeçalho
///
/// Apresentação: Avalonia
/// 
/// Nome do Arquivo: ApresentacaoGerenciamentoFazenda.axaml.cs
/// Classe pai: UserControl
/// </summary>
[SuppressMessage("Style", "IDE1006:Estilos de Nomenclatura", Justification = "<Pendente>")]
public partial class ApresentacaoGerenciamentoFazenda : UserControl<ModeloApresentacaoGerenciamentoFazenda, Void, Fazenda>
{
    #region --Propriedades/Atributos--
    /// <summary>
    /// Set in OnApplyTemplate and handed to BarraStatus, so it stays null until a template has been
    /// applied.
    /// </summary>
    public ObservableCollection<PathIcon> IconsBarraStatus { get; private set; }
    #endregion

    #region --Construtores e Destrutores--
    public ApresentacaoGerenciamentoFazenda() : base()
    {
        InitializeComponent();

        // Binds the model's message event to this view instance; Dispose removes the same handler.
        ModeloApresentacao.ShowMessageEvent += ModeloApresentacao_ShowMessageEvent;
    }

    ~ApresentacaoGerenciamentoFazenda()
    {
        Dispose();
    }
    #endregion

    #region --Métodos Públicos--
    public void Dispose()
    {
        ModeloApresentacao.ShowMessageEvent -= ModeloApresentacao_ShowMessageEvent;
        // After an explicit Dispose, this keeps the finalizer from running for this instance.
        GC.SuppressFinalize(this);
    }
    #endregion

    #region --Métodos Protegidos/Internos--
    protected override void OnApplyTemplate(Avalonia.Controls.Primitives.TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);

        // A fresh one-icon collection is built each time the template is applied, so BarraStatus
        // receives a new list rather than a growing one.
        IconsBarraStatus =
        [
            new PathIcon()
            {
                // 16 by 16 path icon drawn in the given green, with 16 units of right margin.
                Data = Geometry.Parse("M6.74096 3.24683C10.0254 3.24683 12.7468 5.96293 12.7468 9.24098C12.7468 9.67805 12.4027 9.99024 11.9961 9.99024C11.5582 9.99024 11.2454 9.67805 11.2454 9.24098C11.2454 6.77463 9.21212 4.74537 6.74096 4.74537C6.30303 4.74537 5.99022 4.43317 5.99022 3.9961C5.99022 3.59024 6.30303 3.24683 6.74096 3.24683ZM6.9912 0C11.9335 0 16 4.05854 16 8.99122C16 9.55317 15.5308 9.99024 14.999 9.99024C14.436 9.99024 13.998 9.55317 13.998 8.99122C13.998 5.15122 10.8387 1.99805 6.9912 1.99805C6.42815 1.99805 5.99022 1.56098 5.99022 0.999024C5.99022 0.468293 6.42815 0 6.9912 0ZM5.8651 10.802L9.55621 14.4546C9.77517 14.6732 9.74389 15.079 9.46237 15.2351C7.02248 16.5463 3.92571 16.1717 1.89247 14.1112C-0.172043 12.082 -0.54741 8.99122 0.766373 6.5561C0.891496 6.27512 1.29814 6.2439 1.51711 6.46244L5.17693 10.1151L6.02151 9.2722C5.99022 9.17854 5.99022 9.1161 5.99022 9.02244C5.99022 8.46049 6.42815 8.02341 6.9912 8.02341C7.52297 8.02341 7.99218 8.46049 7.99218 9.02244C7.99218 9.55317 7.52297 10.0215 6.9912 10.0215C6.89736 10.0215 6.80352 9.99024 6.74096 9.95902L5.8651 10.802Z"),
                Height = 16,
                Width = 16,
                Foreground = Brush.Parse("#76FD9E"),
                Margin = Avalonia.Thickness.Parse("0, 0, 16, 0")
            }
        ];
        BarraStatus.VSignalIcons = IconsBarraStatus;
    }

    private void ModeloApresentacao_ShowMessageEvent(object? sender, EventArgs e)
    {
        // The values are read when the event fires, so the model must set PopupMensagem,
        // PopupTitle and PopupGoBack before raising it.
        ShowMessage(ModeloApresentacao.PopupMensagem, ModeloApresentacao.PopupTitle, ModeloApresentacao.PopupGoBack);
    }

    private async void ShowMessage(string message, string title = "Atenção", bool goBack = false)
    {
        mainPanel.Effect = new Avalonia.Media.BlurEffect() { Radius = 20 };
        mainPanel.Opacity = 0.80;
        mainPanel.ZIndex = 0;

        // The blur of radius 20 and the 0.80 opacity stay on mainPanel until this awaited dialog
        // closes. Only then is the panel restored.
        await Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost.Show(Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogType.Modal,
        new Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models.PopupConfigParams()
        {
            OkButtonText = "Fechar",
            TitleText = title,
            TitleImageMargin = Avalonia.Thickness.Parse("0, 0, 10, 0"),
            ContentText = message,
            BorderCornerRadius = new Avalonia.CornerRadius(12),
            // Normal
            NormalButtonBackgroundColor1 = Brush.Parse("#5DE4FF"),
            NormalButtonTextForeground1 = Brush.Parse("#000000"),
            // Hover - Clique
            PressedButtonBackgroundColor1 = Brush.Parse("#43B6DB"),
            PressedButtonTextForeground1 = Brush.Parse("#000000")
        }, "popupMensagem", null, null);

        mainPanel.Effect = null;
        mainPanel.Opacity = 1;

        // Navigating back follows the await, so it runs only after the user has closed the dialog.
        if (goBack)
            ModeloApresentacao.ComandoVoltar.Execute(this);

    }

    private async void EditarFazenda_Click(object sender, RoutedEventArgs e)
    {
        // The row's FazendaItem comes from the clicked button's DataContext. Clicks whose context
        // is anything else are ignored.
        if (sender is Button button && button.DataContext is FazendaItem fazenda)
        {
            await ModeloApresentacao.EditarFazenda(fazenda);
        }
    }

    private void DeletarFazenda_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button button)
        {
            FazendaItem? fazenda = button.DataContext as FazendaItem;

            // Without a FazendaItem the panel is not dimmed and the previous selection is kept.
            if (fazenda == null) return;

            mainPanel.Effect = new Avalonia.Media.BlurEffect() { Radius = 20 };
            mainPanel.Opacity = 0.80;
            mainPanel.ZIndex = 0;

            // ConfirmaExclusao_Click later deletes the item stored here.
            ModeloApresentacao.FazendaSelecionada = fazenda;
        }
    }

    private void FechaConfirmacao_Click(object sender, RoutedEventArgs e)
    {
        // Cancel path: it only undoes the dimming, and FazendaSelecionada keeps its last value.
        mainPanel.Effect = null;
        mainPanel.Opacity = 1;
    }

    private async void ConfirmaExclusao_Click(object sender, RoutedEventArgs e)
    {
        // The panel is restored before the null check, so confirming always undims it, even when
        // nothing is selected.
        mainPanel.Effect = null;
        mainPanel.Opacity = 1;

        if (ModeloApresentacao.FazendaSelecionada == null) return;

        await ModeloApresentacao.ExcluirFazenda(ModeloApresentacao.FazendaSelecionada);
    }
    #endregion
}
