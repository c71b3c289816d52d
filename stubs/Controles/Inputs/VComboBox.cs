// Stand-in for the maker's UI control library (which can't be had): its VComboBox, a ComboBox with its own size and a small description label.

using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs;

/// <summary>A plain ComboBox; its ControlTheme in Controles.axaml lays the description above the box.</summary>
public class VComboBox : ComboBox
{
    public static readonly StyledProperty<double> VWidthProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VWidth), double.NaN);
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }
    public static readonly StyledProperty<double> VHeightProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VHeight), double.NaN);
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }
    public static readonly StyledProperty<double> VContentFontSizeProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VContentFontSize), 18);
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }
    public static readonly StyledProperty<string?> VDescriptionTextProperty = AvaloniaProperty.Register<VComboBox, string?>(nameof(VDescriptionText));
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }
    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty = AvaloniaProperty.Register<VComboBox, bool>(nameof(VIsDescriptionVisible), true);
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }
    public static readonly StyledProperty<double> VDescriptionFontSizeProperty = AvaloniaProperty.Register<VComboBox, double>(nameof(VDescriptionFontSize), 14);
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }
    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VDescriptionForeground));
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VDescriptionBackgroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VDescriptionBackground));
    public IBrush? VDescriptionBackground { get => GetValue(VDescriptionBackgroundProperty); set => SetValue(VDescriptionBackgroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VPrincipalBorderBackgroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VPrincipalBorderBackground));
    public IBrush? VPrincipalBorderBackground { get => GetValue(VPrincipalBorderBackgroundProperty); set => SetValue(VPrincipalBorderBackgroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VDropdownOpenBorderBackgroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VDropdownOpenBorderBackground));
    public IBrush? VDropdownOpenBorderBackground { get => GetValue(VDropdownOpenBorderBackgroundProperty); set => SetValue(VDropdownOpenBorderBackgroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VListBorderBackgroundProperty = AvaloniaProperty.Register<VComboBox, IBrush?>(nameof(VListBorderBackground));
    public IBrush? VListBorderBackground { get => GetValue(VListBorderBackgroundProperty); set => SetValue(VListBorderBackgroundProperty, value); }
}
