/*
 * Backs a configuration screen where two tappable borders, one for a width value and one for a
 * number of sections, share one on-screen keyboard. Each tap handler gives its own border the
 * active brush, resets the other, and sets whether the keyboard offers a comma key, mirroring that
 * choice in VirgulaTeclado so bindings are notified.
 */
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;
using Avalonia.Markup.Xaml;
using Avalonia.Controls;
using System.ComponentModel;
using Avalonia.Media.Imaging;
using System.Runtime.CompilerServices;
using Avalonia.Collections;
using Avalonia.Threading;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Keyboards;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

public partial class  ApresentacaoConfiguracaoSecaoAutomatica : UserControl<ModeloApresentacaoConfiguracaoSecaoAutomatica, IdentidadeTipoControlador, Void>, INotifyPropertyChanged {

    private bool virgulaTeclado;


    public ApresentacaoConfiguracaoSecaoAutomatica()
    {
        InitializeComponent();
    }

    #region Eventos
    public event PropertyChangedEventHandler? PropertyChanged;
    #endregion

    #region    "Propriedades"
    /// <summary>
    /// Raises PropertyChanged only when the value really changes, so repeated taps on the same
    /// border send no duplicate notifications.
    /// </summary>
    public bool VirgulaTeclado {
        get => virgulaTeclado;

        set {
            if( virgulaTeclado != value ) {
                virgulaTeclado = value;
                OnPropertyChanged(nameof(VirgulaTeclado));
            }
        }
    }
    #endregion
    protected void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    private void BordaLarguraSecoes_Tapped(object? sender, TappedEventArgs e)
    {
        BordaTextoLargura.BorderBrush = Brush.Parse("#E20613");
        BordaTextoSecoes.BorderBrush = Brush.Parse("#9DFDFF");

        // The width entry gets the comma key, set on both the keyboard control and the bound
        // property.
        TecladoSimples.Virgula = true;
        VirgulaTeclado = true;
    }

    private void BordaNumeroSecoes_Tapped(object? sender, TappedEventArgs e)
    {
        BordaTextoSecoes.BorderBrush = Brush.Parse("#E20613");
        BordaTextoLargura.BorderBrush = Brush.Parse("#9DFDFF");

        // The section count entry turns the comma key off on both.
        TecladoSimples.Virgula = false;
        VirgulaTeclado = false;
    }


}
