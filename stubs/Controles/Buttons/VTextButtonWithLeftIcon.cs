// Stand-in for the maker's UI control library (which can't be had): its VTextButtonWithLeftIcon, a button with an icon on the left and a text.

using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VTextButtonWithLeftIcon : VButtonBase
{
    public static readonly StyledProperty<Geometry?> VNormalIconProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, Geometry?>(nameof(VNormalIcon));
    public Geometry? VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }
    public static readonly StyledProperty<Geometry?> VPressedIconProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, Geometry?>(nameof(VPressedIcon));
    public Geometry? VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }
    public static readonly StyledProperty<double> VIconWidthProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, double>(nameof(VIconWidth), double.NaN);
    public double VIconWidth { get => GetValue(VIconWidthProperty); set => SetValue(VIconWidthProperty, value); }
    public static readonly StyledProperty<double> VIconHeightProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, double>(nameof(VIconHeight), double.NaN);
    public double VIconHeight { get => GetValue(VIconHeightProperty); set => SetValue(VIconHeightProperty, value); }
    public static readonly StyledProperty<Thickness> VIconMarginProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, Thickness>(nameof(VIconMargin));
    public Thickness VIconMargin { get => GetValue(VIconMarginProperty); set => SetValue(VIconMarginProperty, value); }
    public static readonly StyledProperty<HorizontalAlignment> VIconHorizontalAlignmentProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, HorizontalAlignment>(nameof(VIconHorizontalAlignment), HorizontalAlignment.Left);
    public HorizontalAlignment VIconHorizontalAlignment { get => GetValue(VIconHorizontalAlignmentProperty); set => SetValue(VIconHorizontalAlignmentProperty, value); }
    public static readonly StyledProperty<VerticalAlignment> VIconVerticalAlignmentProperty = AvaloniaProperty.Register<VTextButtonWithLeftIcon, VerticalAlignment>(nameof(VIconVerticalAlignment), VerticalAlignment.Center);
    public VerticalAlignment VIconVerticalAlignment { get => GetValue(VIconVerticalAlignmentProperty); set => SetValue(VIconVerticalAlignmentProperty, value); }
}
