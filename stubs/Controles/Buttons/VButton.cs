// Stand-in for the maker's UI control library (which can't be had): its VButton, a button with a text and an optional icon laid in one Grid.

using Avalonia;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VButton : VButtonBase
{
    public static readonly StyledProperty<Geometry?> VNormalIconOneProperty = AvaloniaProperty.Register<VButton, Geometry?>(nameof(VNormalIconOne));
    public Geometry? VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }
    public static readonly StyledProperty<Geometry?> VPressedIconOneProperty = AvaloniaProperty.Register<VButton, Geometry?>(nameof(VPressedIconOne));
    public Geometry? VPressedIconOne { get => GetValue(VPressedIconOneProperty); set => SetValue(VPressedIconOneProperty, value); }
    public static readonly StyledProperty<double> VIconOneWidthProperty = AvaloniaProperty.Register<VButton, double>(nameof(VIconOneWidth), double.NaN);
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }
    public static readonly StyledProperty<double> VIconOneHeightProperty = AvaloniaProperty.Register<VButton, double>(nameof(VIconOneHeight), double.NaN);
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }
    public static readonly StyledProperty<Thickness> VIconOneMarginProperty = AvaloniaProperty.Register<VButton, Thickness>(nameof(VIconOneMargin));
    public Thickness VIconOneMargin { get => GetValue(VIconOneMarginProperty); set => SetValue(VIconOneMarginProperty, value); }
    public static readonly StyledProperty<HorizontalAlignment> VIconOneHorizontalAlignmentProperty = AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VIconOneHorizontalAlignment), HorizontalAlignment.Center);
    public HorizontalAlignment VIconOneHorizontalAlignment { get => GetValue(VIconOneHorizontalAlignmentProperty); set => SetValue(VIconOneHorizontalAlignmentProperty, value); }
    public static readonly StyledProperty<VerticalAlignment> VIconOneVerticalAlignmentProperty = AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VIconOneVerticalAlignment), VerticalAlignment.Center);
    public VerticalAlignment VIconOneVerticalAlignment { get => GetValue(VIconOneVerticalAlignmentProperty); set => SetValue(VIconOneVerticalAlignmentProperty, value); }
}
