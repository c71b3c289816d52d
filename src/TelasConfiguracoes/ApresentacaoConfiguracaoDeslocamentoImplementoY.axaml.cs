/*
 * Edits a signed offset for an implement: the user picks centre, front or back and types a
 * magnitude, and the sign is kept apart from the text. The view model pushes a starting value
 * through InicializarDeslocamento, which sets the direction flags and the label texts. When the
 * displayed text of LabelTextoDeslocamento changes, it is copied into the front or back label, but
 * only after the distance field has been tapped in that direction. Changing direction clears that
 * routing and reloads TextoKeyboard from the chosen direction's label. Saving parses the text with
 * the invariant culture, applies the sign from the flags and hands the number to the view model.
 */
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using System;
using System.Globalization;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Enums;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using System.Text.Json;
using Avalonia.Media;


namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes
{
    public partial class ApresentacaoConfiguracaoDeslocamentoImplementoY : UserControl<ModeloApresentacaoConfiguracaoDeslocamentoImplementoY, IdentidadeTipoControlador[], Void>, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised through OnPropertyChanged by every property setter below, after the backing field
        /// changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        
        #region Binding de propriedades

        private bool deslCentro;
        
        /// <summary>
        /// DeslCentro, DeslFrente and DeslAtras form the direction choice, and the methods of this
        /// class set all three together so that one ends up true.
        /// </summary>
        public bool DeslCentro
        {
            get => deslCentro;
            set
            {
                // Returning on an equal value keeps PropertyChanged from firing when nothing
                // changed.
                if (deslCentro == value) return;
                
                deslCentro = value;
                OnPropertyChanged();
            }
        }
        
        private bool deslFrente;

        public bool DeslFrente
        {
            get => deslFrente;
            set
            {
                if (deslFrente == value) return;
                
                deslFrente = value;
                OnPropertyChanged();
            }
        }

        private bool deslAtras;

        public bool DeslAtras
        {
            get => deslAtras;
            set
            {
                if (deslAtras == value) return;
                
                deslAtras = value;
                OnPropertyChanged();
            }
        }
        #endregion Binding de propriedades

        #region Propriedades

        /// <summary>
        /// Decides which direction label receives the typed text. It is Nenhum until the
        /// distance field is tapped, and again after each change of direction.
        /// </summary>
        private LabelSelectedDeslocamentoGps labelSelectedDeslocamentoAntenaGps = LabelSelectedDeslocamentoGps.Nenhum;
        
        /// <summary>
        /// Holds the magnitude as typed, without a sign; the sign comes from the direction flags
        /// when saving.
        /// </summary>
        private string textoKeyboard = "0";

        public string TextoKeyboard
        {
            get => textoKeyboard;
            set
            {
                if (textoKeyboard == value) return;

                textoKeyboard = value;

                OnPropertyChanged();
                // Any real change enables saving, including the programmatic ones from
                // OnInicializarDeslocamento and the direction handlers.
                ModeloApresentacao.IsSalvarEnabled = true;
            }
        }
        
        /// <summary>
        /// Keeps the last front value so that switching back to front can restore it into
        /// TextoKeyboard.
        /// </summary>
        private string textoLabelFrente = "0";

        public string TextoLabelFrente
        {
            get => textoLabelFrente;
            set
            {
                if (textoLabelFrente == value) return;

                textoLabelFrente = value;

                OnPropertyChanged();
            }
        }
        
        /// <summary>
        /// Keeps the last back value so that switching back to back can restore it into
        /// TextoKeyboard.
        /// </summary>
        private string textoLabelAtras = "0";

        public string TextoLabelAtras
        {
            get => textoLabelAtras;
            set
            {
                if (textoLabelAtras == value) return;

                textoLabelAtras = value;

                OnPropertyChanged();
            }
        }

        #endregion Propriedades
        
        public ApresentacaoConfiguracaoDeslocamentoImplementoY()
        {
            InitializeComponent();

            // While the routing is Nenhum, text changes are ignored, so reloading TextoKeyboard
            // from one label cannot overwrite the other label.
            LabelTextoDeslocamento.PropertyChanged += (sender, args) =>
            {
                if (args.Property == TextBlock.TextProperty)
                {
                    switch (labelSelectedDeslocamentoAntenaGps)
                    {
                        case LabelSelectedDeslocamentoGps.Nenhum:
                            break;
                        case LabelSelectedDeslocamentoGps.CampoTextoUm:
                            TextoLabelFrente = TextoKeyboard;
                            break;
                        case LabelSelectedDeslocamentoGps.CampoTextoDois:
                            TextoLabelAtras = TextoKeyboard;
                            break;
                    }
                }
            };

            // Subscribed in the constructor, so ModeloApresentacao has to exist by the time the
            // control is built.
            ModeloApresentacao.InicializarDeslocamento += OnInicializarDeslocamento;
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);

            // Each attach to the visual tree starts from centre until InicializarDeslocamento
            // reports the stored value.
            DeslCentro = true;
            DeslFrente = false;
            DeslAtras = false;
        }
        
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Maps a signed value onto a flag and a positive text; for example 1.5 gives "1.5" in
        /// front, -2 gives "2" in back, and 0 resets all texts to "0" with centre selected.
        /// </summary>
        private void OnInicializarDeslocamento(double deslocamento)
        {
            DeslCentro = false;
            DeslFrente = false;
            DeslAtras = false;
            
            if (deslocamento > 0)
            {
                // The invariant culture keeps the decimal point matching the parse in the save
                // handlers.
                TextoKeyboard = deslocamento.ToString(CultureInfo.InvariantCulture);
                TextoLabelFrente = TextoKeyboard;
                DeslFrente = true;
            }
            else if (deslocamento < 0)
            {
                TextoKeyboard = (-deslocamento).ToString(CultureInfo.InvariantCulture);
                TextoLabelAtras = TextoKeyboard;
                DeslAtras = true;
            }
            else
            {
                TextoKeyboard = "0";
                TextoLabelAtras = "0";
                TextoLabelFrente = "0";
                DeslCentro = true;
            }
        }

        /// <summary>
        /// In centre mode the routing stays Nenhum, so typed text reaches no label; in front or
        /// back mode it is routed to that label. Writing starts and the final background is applied
        /// in every branch.
        /// </summary>
        private void BorderTexto_Tapped(object sender, TappedEventArgs e)
        {
            if (DeslCentro)
            {
                DeslCentro = true;
                DeslFrente = false;
                DeslAtras = false;
                labelSelectedDeslocamentoAntenaGps = LabelSelectedDeslocamentoGps.Nenhum;
            }
            else if (DeslFrente)
            {
                DeslCentro = false;
                DeslFrente = true;
                DeslAtras = false;
                BorderTexto.BorderBrush =  Brush.Parse("#9DFDFF");
                BorderTexto.Background = Brushes.Transparent;
                labelSelectedDeslocamentoAntenaGps = LabelSelectedDeslocamentoGps.CampoTextoUm;
            }
            else if (DeslAtras)
            {
                DeslCentro = false;
                DeslFrente = false;
                DeslAtras = true;
                BorderTexto.BorderBrush =  Brush.Parse("#9DFDFF");
                BorderTexto.Background = Brushes.Transparent;
                labelSelectedDeslocamentoAntenaGps = LabelSelectedDeslocamentoGps.CampoTextoDois;
            }
            TecladoSimple.BeginWriting = true;
            BorderTexto.Background = Brush.Parse("#FF1B4958");

        }

        /// <summary>
        /// Text that does not parse returns without saving or closing; otherwise back negates the
        /// value (for example "2.5" becomes -2.5) and centre saves 0 whatever was typed.
        /// </summary>
        private void FuncaoSalvar_Tapped(object sender, TappedEventArgs e)
        {
            if (!float.TryParse(TextoKeyboard, NumberStyles.Float, CultureInfo.InvariantCulture, out var distancia))
                return;
      
            
            if (DeslCentro)
            {
                distancia = 0;
            }
            else if (DeslAtras)
            {
                distancia = -distancia;
            }
            
            ModeloApresentacao.ComandoSalvar.Execute(distancia);

            // The popup is closed only after the save command has run.
            SalvarPopUp.CloseDialogCommand.Execute(null);

        }

        private void BtnFrente_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            // The routing is cleared before TextoKeyboard is reloaded, so the reload is not copied
            // into the back label if back was routed.
            labelSelectedDeslocamentoAntenaGps = LabelSelectedDeslocamentoGps.Nenhum;
            if (BtnFrente.IsChecked == true && TextoKeyboard != TextoLabelFrente)
            {
                TextoKeyboard = TextoLabelFrente;
            }
        }
        
        private void BtnAtras_IsCheckedChanged(object sender, RoutedEventArgs e)
        {
            // Same reset as for front; in addition, the field styling is cleared and keyboard
            // writing stops.
            labelSelectedDeslocamentoAntenaGps = LabelSelectedDeslocamentoGps.Nenhum;
            if (BtnAtras.IsChecked == true && TextoKeyboard != TextoLabelAtras)
            {
                TextoKeyboard = TextoLabelAtras;
            }
            BorderTexto.Background = Brushes.Transparent;
        
            TecladoSimple.StopWriting();
        }

        /// <summary>
        /// Uses the same parse and sign rules as FuncaoSalvar_Tapped, then awaits the view model's
        /// result. Success clears the field styling, stops writing and shows the save popup;
        /// failure shows the error popup. Text that does not parse shows neither popup.
        /// </summary>
        private async void SaveButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!float.TryParse(TextoKeyboard, NumberStyles.Float, CultureInfo.InvariantCulture, out var distancia))
                return;
      
            
            if (DeslCentro)
            {
                distancia = 0;
            }
            else if (DeslAtras)
            {
                distancia = -distancia;
            }

            if (await ModeloApresentacao.TaskSalvarDeslocamentoImplemento(distancia).WithSync())
            {
                BorderTexto.Background = Brushes.Transparent;
                TecladoSimple.StopWriting();
                await DialogHost.Show(DialogType.Simple, new PopupConfigParams(), "SalvarPopUpId").WithSync();
            }
            else
            {
                await DialogHost.Show(DialogType.Simple, new PopupConfigParams(), "ErroPopUpId").WithSync();
            }
        }

        private void BtnCentro_OnTapped(object sender, TappedEventArgs e)
        {
            // The text is reset only when it is not already "0", so a repeated centre tap leaves
            // the state unchanged.
            if (TextoKeyboard != "0")
            {
                ModeloApresentacao.IsSalvarEnabled = true;
                TextoKeyboard = "0";
            }
        }
    }
}
