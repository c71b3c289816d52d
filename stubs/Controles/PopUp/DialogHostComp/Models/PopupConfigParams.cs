// Stand-in for the maker's UI control library (which can't be had): the texts and colours of a message box opened by DialogHost.Show.
using Avalonia;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.Models;

public class PopupConfigParams
{
    public string OkButtonText { get; set; } = "OK";
    public string? TitleText { get; set; }
    public string? ContentText { get; set; }
    public Thickness TitleImageMargin { get; set; }
    public CornerRadius BorderCornerRadius { get; set; }
    public IBrush? NormalButtonBackgroundColor1 { get; set; }
    public IBrush? NormalButtonTextForeground1 { get; set; }
    public IBrush? PressedButtonBackgroundColor1 { get; set; }
    public IBrush? PressedButtonTextForeground1 { get; set; }
}
