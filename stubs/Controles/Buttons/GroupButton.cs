// Stand-in for the maker's UI control library (which can't be had): its GroupButton, a RadioButton drawn as a bordered square with an icon.

using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class GroupButton : RadioButton
{
    public static readonly StyledProperty<Geometry?> VNormalIconOneProperty = AvaloniaProperty.Register<GroupButton, Geometry?>(nameof(VNormalIconOne));
    public Geometry? VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }
    public static readonly StyledProperty<double> VIconOneWidthProperty = AvaloniaProperty.Register<GroupButton, double>(nameof(VIconOneWidth), double.NaN);
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }
    public static readonly StyledProperty<double> VIconOneHeightProperty = AvaloniaProperty.Register<GroupButton, double>(nameof(VIconOneHeight), double.NaN);
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<GroupButton, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public static readonly StyledProperty<Thickness> VPaddingProperty = AvaloniaProperty.Register<GroupButton, Thickness>(nameof(VPadding));
    public Thickness VPadding { get => GetValue(VPaddingProperty); set => SetValue(VPaddingProperty, value); }
    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VIconNormalForeground));
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VCheckedBackgroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VCheckedBackground));
    public IBrush? VCheckedBackground { get => GetValue(VCheckedBackgroundProperty); set => SetValue(VCheckedBackgroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VCheckedBorderBrushProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VCheckedBorderBrush));
    public IBrush? VCheckedBorderBrush { get => GetValue(VCheckedBorderBrushProperty); set => SetValue(VCheckedBorderBrushProperty, value); }
    public static readonly StyledProperty<IBrush?> VCheckedIconForegroundProperty = AvaloniaProperty.Register<GroupButton, IBrush?>(nameof(VCheckedIconForeground));
    public IBrush? VCheckedIconForeground { get => GetValue(VCheckedIconForegroundProperty); set => SetValue(VCheckedIconForegroundProperty, value); }
}
