// Stand-in for the maker's UI control library (which can't be had): its VHeader, the status bar at the top of each screen (logo, date/time texts, signal icons).

using System.Collections.ObjectModel;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Headers;

public class VHeader : TemplatedControl
{
    public static readonly StyledProperty<IBrush?> VHeaderBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VHeaderBackground));
    public IBrush? VHeaderBackground { get => GetValue(VHeaderBackgroundProperty); set => SetValue(VHeaderBackgroundProperty, value); }
    public static readonly StyledProperty<double> VHeaderHeightProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VHeaderHeight), double.NaN);
    public double VHeaderHeight { get => GetValue(VHeaderHeightProperty); set => SetValue(VHeaderHeightProperty, value); }
    public static readonly StyledProperty<Geometry?> VButtonIconTwoProperty = AvaloniaProperty.Register<VHeader, Geometry?>(nameof(VButtonIconTwo));
    public Geometry? VButtonIconTwo { get => GetValue(VButtonIconTwoProperty); set => SetValue(VButtonIconTwoProperty, value); }
    public static readonly StyledProperty<IBrush?> VButtonIconTwoForegroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonIconTwoForeground));
    public IBrush? VButtonIconTwoForeground { get => GetValue(VButtonIconTwoForegroundProperty); set => SetValue(VButtonIconTwoForegroundProperty, value); }
    public static readonly StyledProperty<double> VButtonSolribexHeightProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VButtonSolribexHeight), double.NaN);
    public double VButtonSolribexHeight { get => GetValue(VButtonSolribexHeightProperty); set => SetValue(VButtonSolribexHeightProperty, value); }
    public static readonly StyledProperty<VerticalAlignment> VButtonIconOneVerticalAlignmentProperty = AvaloniaProperty.Register<VHeader, VerticalAlignment>(nameof(VButtonIconOneVerticalAlignment), VerticalAlignment.Center);
    public VerticalAlignment VButtonIconOneVerticalAlignment { get => GetValue(VButtonIconOneVerticalAlignmentProperty); set => SetValue(VButtonIconOneVerticalAlignmentProperty, value); }
    public static readonly StyledProperty<IBrush?> VButtonNormalBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonNormalBackground));
    public IBrush? VButtonNormalBackground { get => GetValue(VButtonNormalBackgroundProperty); set => SetValue(VButtonNormalBackgroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VButtonPressedBackgroundProperty = AvaloniaProperty.Register<VHeader, IBrush?>(nameof(VButtonPressedBackground));
    public IBrush? VButtonPressedBackground { get => GetValue(VButtonPressedBackgroundProperty); set => SetValue(VButtonPressedBackgroundProperty, value); }
    public static readonly StyledProperty<string?> VFirstTextProperty = AvaloniaProperty.Register<VHeader, string?>(nameof(VFirstText));
    public string? VFirstText { get => GetValue(VFirstTextProperty); set => SetValue(VFirstTextProperty, value); }
    public static readonly StyledProperty<string?> VSecondTextProperty = AvaloniaProperty.Register<VHeader, string?>(nameof(VSecondText));
    public string? VSecondText { get => GetValue(VSecondTextProperty); set => SetValue(VSecondTextProperty, value); }
    public static readonly StyledProperty<bool> VIsFirstTextVisibleProperty = AvaloniaProperty.Register<VHeader, bool>(nameof(VIsFirstTextVisible), true);
    public bool VIsFirstTextVisible { get => GetValue(VIsFirstTextVisibleProperty); set => SetValue(VIsFirstTextVisibleProperty, value); }
    public static readonly StyledProperty<bool> VIsSecondTextVisibleProperty = AvaloniaProperty.Register<VHeader, bool>(nameof(VIsSecondTextVisible), true);
    public bool VIsSecondTextVisible { get => GetValue(VIsSecondTextVisibleProperty); set => SetValue(VIsSecondTextVisibleProperty, value); }
    public static readonly StyledProperty<double> VTextsFontSizeProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VTextsFontSize), 22);
    public double VTextsFontSize { get => GetValue(VTextsFontSizeProperty); set => SetValue(VTextsFontSizeProperty, value); }
    public static readonly StyledProperty<double> VTextsWidthProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VTextsWidth), double.NaN);
    public double VTextsWidth { get => GetValue(VTextsWidthProperty); set => SetValue(VTextsWidthProperty, value); }
    public static readonly StyledProperty<double> VIconsPartWidthProperty = AvaloniaProperty.Register<VHeader, double>(nameof(VIconsPartWidth), double.NaN);
    public double VIconsPartWidth { get => GetValue(VIconsPartWidthProperty); set => SetValue(VIconsPartWidthProperty, value); }
    public static readonly StyledProperty<ObservableCollection<PathIcon>?> VSignalIconsProperty = AvaloniaProperty.Register<VHeader, ObservableCollection<PathIcon>?>(nameof(VSignalIcons));
    public ObservableCollection<PathIcon>? VSignalIcons { get => GetValue(VSignalIconsProperty); set => SetValue(VSignalIconsProperty, value); }
}
