/*
 * Code-behind that connects the view to its presentation model. The constructor subscribes to the
 * model's message event, and each raised message becomes a modal dialog. Once the template is
 * applied, it builds the status bar's signal icon. Edit and delete clicks for a TalhaoItem are
 * forwarded to the model after the clicked item is stored in TalhaoSelecionado, and the
 * confirm-delete handler later reads that property. The blur and opacity on mainPanel are set when
 * a dialog or confirmation opens and cleared when it closes.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Threading;
using System;
using System.Collections.ObjectModel;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarTalhao;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoLogin.GerenciarTalhao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarTalhao;

public partial class ApresentacaoGerenciamentoTalhao : UserControl<ModeloApresentacaoGerenciamentoTalhao, IdentidadeFazenda, Talhao>
{
    public bool IsFirstChecked { get; set; } = true;

    public ApresentacaoGerenciamentoTalhao()
    {
        InitializeComponent();
        // Paired with the removal in Dispose; until Dispose runs, the model's event holds a
        // reference to this control.
        ModeloApresentacao.ShowMessageEvent += ModeloApresentacao_ShowMessageEvent;
    }

    ~ApresentacaoGerenciamentoTalhao()
    {
        // The finalizer calls Dispose so the event handler is removed even when Dispose is never
        // called explicitly.
        Dispose();
    }

    #region Icons

    public ObservableCollection<PathIcon> IconsBarraStatus { get; private set; }

    public bool IsSecondChecked { get; set; }

    public int PorNome { get; set; }

    public Bitmap ErroStream { get; private set; }

    #endregion

    public void Dispose()
    {
        ModeloApresentacao.ShowMessageEvent -= ModeloApresentacao_ShowMessageEvent;
        // After an explicit Dispose the finalizer is suppressed, so the unsubscribe does not run a
        // second time.
        GC.SuppressFinalize(this);
    }

    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);

        // IsOnline is read only here, so the icon's geometry and brush reflect the model's state
        // at the moment the template is applied.
        IconsBarraStatus = new ObservableCollection<PathIcon>
        {
            new()
            {
                Data = ModeloApresentacao.IsOnline ? Geometry.Parse("M6.74096 3.24683C10.0254 3.24683 12.7468 5.96293 12.7468 9.24098C12.7468 9.67805 12.4027 9.99024 11.9961 9.99024C11.5582 9.99024 11.2454 9.67805 11.2454 9.24098C11.2454 6.77463 9.21212 4.74537 6.74096 4.74537C6.30303 4.74537 5.99022 4.43317 5.99022 3.9961C5.99022 3.59024 6.30303 3.24683 6.74096 3.24683ZM6.9912 0C11.9335 0 16 4.05854 16 8.99122C16 9.55317 15.5308 9.99024 14.999 9.99024C14.436 9.99024 13.998 9.55317 13.998 8.99122C13.998 5.15122 10.8387 1.99805 6.9912 1.99805C6.42815 1.99805 5.99022 1.56098 5.99022 0.999024C5.99022 0.468293 6.42815 0 6.9912 0ZM5.8651 10.802L9.55621 14.4546C9.77517 14.6732 9.74389 15.079 9.46237 15.2351C7.02248 16.5463 3.92571 16.1717 1.89247 14.1112C-0.172043 12.082 -0.54741 8.99122 0.766373 6.5561C0.891496 6.27512 1.29814 6.2439 1.51711 6.46244L5.17693 10.1151L6.02151 9.2722C5.99022 9.17854 5.99022 9.1161 5.99022 9.02244C5.99022 8.46049 6.42815 8.02341 6.9912 8.02341C7.52297 8.02341 7.99218 8.46049 7.99218 9.02244C7.99218 9.55317 7.52297 10.0215 6.9912 10.0215C6.89736 10.0215 6.80352 9.99024 6.74096 9.95902L5.8651 10.802Z") : Geometry.Parse("M6.28125 10.7812L9.25 13.75C9.40625 13.9062 9.5 14.125 9.46875 14.3438C9.46875 14.5625 9.34375 14.7812 9.1875 14.9062C8.1875 15.625 7 16 5.75 16C2.5625 16 0 13.4375 0 10.25C0 9 0.375 7.8125 1.09375 6.8125C1.21875 6.65625 1.4375 6.53125 1.65625 6.53125C1.875 6.5 2.09375 6.59375 2.25 6.71875L5.21875 9.71875L6.59751 8.36871L7.64565 9.41685L6.28125 10.7812ZM5.75 14.5C6.375 14.5 6.96875 14.375 7.53125 14.125L1.875 8.46875C1.625 9.03125 1.5 9.625 1.5 10.25C1.5 12.5938 3.40625 14.5 5.75 14.5ZM6.75 0C11.8438 0 16 4.15625 16 9.25C16 9.6875 15.6562 10 15.25 10C14.8125 10 14.5 9.6875 14.5 9.25C14.5 5 11 1.5 6.75 1.5C6.3125 1.5 6 1.1875 6 0.75C6 0.34375 6.3125 0 6.75 0ZM6.75 3.25C10.0312 3.25 12.75 5.96875 12.75 9.25C12.75 9.6875 12.4062 10 12 10L15.6707 13.6707C15.9311 13.9311 15.9311 14.3532 15.6707 14.6135C15.4104 14.8739 14.9883 14.8739 14.7279 14.6135L1.5286 1.41421C1.26825 1.15386 1.26825 0.731754 1.5286 0.471405C1.78895 0.211055 2.21106 0.211055 2.4714 0.471405L6 4C6 3.59375 6.3125 3.25 6.75 3.25ZM6.75 4.75L11.25 9.25C11.25 6.78125 9.21875 4.75 6.75 4.75Z"),
                Height = 16,
                Width = 16,
                Margin = Thickness.Parse("0, 0, 16, 0"),
                Foreground = ModeloApresentacao.IsOnline ? Brush.Parse("#76FD9E") : Brush.Parse("#FF575D")
            }
        };
        
        // The status bar receives the whole collection, which holds exactly one icon.
        BarraStatus.VSignalIcons = IconsBarraStatus;
    }

    #region Debug
    
    private void SelectingPlanejamento_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Any selection change in this selector reloads the plots through the model.
        ModeloApresentacao.ObterTalhoes().WithSync();
    }
    
    #endregion

    private void ModeloApresentacao_ShowMessageEvent(object sender, EventArgs e)
    {
        // The message, title and go-back flag are read from the model when the event fires, so the
        // model must set them before raising the event.
        ShowMessage(ModeloApresentacao.PopupMensagem, ModeloApresentacao.PopupTitle, ModeloApresentacao.PopupExecuteGoBack);
    }


    #region Popup
    
    /// <summary>
    /// Dims the panel, waits for the dialog to close, then restores the panel; async void lets it
    /// be called from the synchronous event handler.
    /// </summary>
    private async void ShowMessage(string message, string title = "Atenção", bool goBack = false)
    {
        mainPanel.Effect = new BlurEffect { Radius = 20 };
        mainPanel.Opacity = 0.8;
        mainPanel.ZIndex = 0;
        await DialogHost.Show(DialogType.Mensagem, new()
        {
            OkButtonText = "Fechar",
            TitleText = title,
            TitleImageMargin = Thickness.Parse("0, 0, 10, 0"),
            ContentText = message,
            BorderCornerRadius = new CornerRadius(12),
            NormalButtonBackgroundColor1 = Brush.Parse("#5DE4FF"),
            NormalButtonTextForeground1 = Brush.Parse("#000000"),
            PressedButtonBackgroundColor1 = Brush.Parse("#43B6DB"),
            PressedButtonTextForeground1 = Brush.Parse("#000000"),
        }, "popupMensagem").WithSync();
        
        mainPanel.Effect = null;
        mainPanel.Opacity = 1;

        // Navigation back happens only after the user has closed the dialog and the panel is
        // visible again.
        if (goBack) await ModeloApresentacao.GoBack().WithSync();
    }
    
    #endregion
    


    #region Gerenciar Talhão

    private void EditarTalhao_Click(object sender, RoutedEventArgs e)
    {
        var button = (Button)sender;
        // Buttons whose DataContext is not a TalhaoItem are ignored without any feedback.
        if (!(button.DataContext is TalhaoItem talhao)) return;
        
        ModeloApresentacao.TalhaoSelecionado = talhao;
        // TalhaoSelecionado is assigned first so the command sees the clicked item; the routed
        // event args are passed as the command parameter.
        ModeloApresentacao.ComandoEditar.Execute(e);
    }

    private void DeletarTalhao_Click(object sender, RoutedEventArgs e)
    {
        var button = (Button)sender;
        if (!(button.DataContext is TalhaoItem talhao)) return;
        
        
        // Only dims the panel and records the item; nothing is deleted until
        // ConfirmaExclusao_Click runs.
        mainPanel.Effect = new BlurEffect { Radius = 20 };
        mainPanel.Opacity = 0.8;
        mainPanel.ZIndex = 0;
        ModeloApresentacao.TalhaoSelecionado = talhao;
    }

    private void FechaConfirmacao_Click(object sender, RoutedEventArgs e)
    {
        // Cancelling restores the panel but leaves TalhaoSelecionado pointing at the item that was
        // chosen for deletion.
        mainPanel.Effect = null;
        mainPanel.Opacity = 1;
    }

    private async void ConfirmaExclusao_Click(object sender, RoutedEventArgs e)
    {
        mainPanel.Effect = null;
        mainPanel.Opacity = 1;
        
        // Deletes whichever item the last DeletarTalhao_Click or EditarTalhao_Click stored; the
        // panel is restored before the deletion is awaited.
        await ModeloApresentacao.ExcluirTalhao(ModeloApresentacao.TalhaoSelecionado).WithSync();
    }
    

    #endregion
}
