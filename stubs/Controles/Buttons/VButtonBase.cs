// Stand-in for the maker's UI control library (which can't be had): the look properties shared by its buttons VButton, VCustomButton and VTextButtonWithLeftIcon.

using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

/// <summary>A Button drawn by its ControlTheme in Controles.axaml from these properties.</summary>
public abstract class VButtonBase : Button
{
    public static readonly StyledProperty<string?> VTextProperty = AvaloniaProperty.Register<VButtonBase, string?>(nameof(VText));
    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
    public static readonly StyledProperty<Thickness> VTextMarginProperty = AvaloniaProperty.Register<VButtonBase, Thickness>(nameof(VTextMargin));
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }
    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty = AvaloniaProperty.Register<VButtonBase, HorizontalAlignment>(nameof(VTextHorizontalAlignment), HorizontalAlignment.Center);
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }
    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty = AvaloniaProperty.Register<VButtonBase, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Center);
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }
    public static readonly StyledProperty<double> VFontSizeProperty = AvaloniaProperty.Register<VButtonBase, double>(nameof(VFontSize), 24);
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
    public static readonly StyledProperty<FontWeight> VFontWeightProperty = AvaloniaProperty.Register<VButtonBase, FontWeight>(nameof(VFontWeight), FontWeight.SemiBold);
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty = AvaloniaProperty.Register<VButtonBase, CornerRadius>(nameof(VCornerRadius));
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty = AvaloniaProperty.Register<VButtonBase, Thickness>(nameof(VBorderThickness));
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public static readonly StyledProperty<Thickness> VPaddingProperty = AvaloniaProperty.Register<VButtonBase, Thickness>(nameof(VPadding));
    public Thickness VPadding { get => GetValue(VPaddingProperty); set => SetValue(VPaddingProperty, value); }
    public static readonly StyledProperty<IBrush?> VNormalBackgroundProperty = AvaloniaProperty.Register<VButtonBase, IBrush?>(nameof(VNormalBackground));
    public IBrush? VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VNormalForegroundProperty = AvaloniaProperty.Register<VButtonBase, IBrush?>(nameof(VNormalForeground));
    public IBrush? VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VNormalBorderBrushProperty = AvaloniaProperty.Register<VButtonBase, IBrush?>(nameof(VNormalBorderBrush));
    public IBrush? VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
    public static readonly StyledProperty<IBrush?> VPressedBackgroundProperty = AvaloniaProperty.Register<VButtonBase, IBrush?>(nameof(VPressedBackground));
    public IBrush? VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VPressedForegroundProperty = AvaloniaProperty.Register<VButtonBase, IBrush?>(nameof(VPressedForeground));
    public IBrush? VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VIconNormalForegroundProperty = AvaloniaProperty.Register<VButtonBase, IBrush?>(nameof(VIconNormalForeground));
    public IBrush? VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VIconPressedForegroundProperty = AvaloniaProperty.Register<VButtonBase, IBrush?>(nameof(VIconPressedForeground));
    public IBrush? VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }
}
