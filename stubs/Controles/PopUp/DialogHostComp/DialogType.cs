// Stand-in for the maker's UI control library (which can't be had): the kinds of dialog its DialogHost.Show opens.
namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

/// <summary>Simple shows the host's DialogContentTemplate; the others show a message box built from PopupConfigParams.</summary>
public enum DialogType
{
    Simple,
    MessageOk,
    ONE_BUTTON_OK,
    Mensagem,
    Modal,
}
