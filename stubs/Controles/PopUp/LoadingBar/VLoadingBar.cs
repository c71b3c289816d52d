// Stand-in for the maker's UI control library (which can't be had): its VLoadingBar, which covers its content with an overlay and a progress box while busy.

using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.PopUp.LoadingBar;

/// <summary>Shows its content; while VIsVisible is true an overlay and a box with an indeterminate ProgressBar cover it.</summary>
public class VLoadingBar : ContentControl
{
    public static readonly StyledProperty<string?> IdentifierProperty = AvaloniaProperty.Register<VLoadingBar, string?>(nameof(Identifier));
    public string? Identifier { get => GetValue(IdentifierProperty); set => SetValue(IdentifierProperty, value); }
    public static readonly StyledProperty<bool> VIsVisibleProperty = AvaloniaProperty.Register<VLoadingBar, bool>(nameof(VIsVisible));
    public bool VIsVisible { get => GetValue(VIsVisibleProperty); set => SetValue(VIsVisibleProperty, value); }
    public static readonly StyledProperty<IBrush?> VOverlayColorProperty = AvaloniaProperty.Register<VLoadingBar, IBrush?>(nameof(VOverlayColor));
    public IBrush? VOverlayColor { get => GetValue(VOverlayColorProperty); set => SetValue(VOverlayColorProperty, value); }
    public static readonly StyledProperty<double> VOverlayOpacityProperty = AvaloniaProperty.Register<VLoadingBar, double>(nameof(VOverlayOpacity), 0.45);
    public double VOverlayOpacity { get => GetValue(VOverlayOpacityProperty); set => SetValue(VOverlayOpacityProperty, value); }
    public static readonly StyledProperty<IBrush?> VBorderColorProperty = AvaloniaProperty.Register<VLoadingBar, IBrush?>(nameof(VBorderColor));
    public IBrush? VBorderColor { get => GetValue(VBorderColorProperty); set => SetValue(VBorderColorProperty, value); }
    public static readonly StyledProperty<CornerRadius> VBorderCornerRadiusProperty = AvaloniaProperty.Register<VLoadingBar, CornerRadius>(nameof(VBorderCornerRadius));
    public CornerRadius VBorderCornerRadius { get => GetValue(VBorderCornerRadiusProperty); set => SetValue(VBorderCornerRadiusProperty, value); }
    public static readonly StyledProperty<Thickness> VBorderPaddingProperty = AvaloniaProperty.Register<VLoadingBar, Thickness>(nameof(VBorderPadding));
    public Thickness VBorderPadding { get => GetValue(VBorderPaddingProperty); set => SetValue(VBorderPaddingProperty, value); }
    public static readonly StyledProperty<double> VBorderWidthProperty = AvaloniaProperty.Register<VLoadingBar, double>(nameof(VBorderWidth), double.NaN);
    public double VBorderWidth { get => GetValue(VBorderWidthProperty); set => SetValue(VBorderWidthProperty, value); }
    public static readonly StyledProperty<double> VBorderHeightProperty = AvaloniaProperty.Register<VLoadingBar, double>(nameof(VBorderHeight), double.NaN);
    public double VBorderHeight { get => GetValue(VBorderHeightProperty); set => SetValue(VBorderHeightProperty, value); }
    public static readonly StyledProperty<bool> VIsTitleActiveProperty = AvaloniaProperty.Register<VLoadingBar, bool>(nameof(VIsTitleActive), true);
    public bool VIsTitleActive { get => GetValue(VIsTitleActiveProperty); set => SetValue(VIsTitleActiveProperty, value); }
    public static readonly StyledProperty<string?> VTitleTextProperty = AvaloniaProperty.Register<VLoadingBar, string?>(nameof(VTitleText));
    public string? VTitleText { get => GetValue(VTitleTextProperty); set => SetValue(VTitleTextProperty, value); }
    public static readonly StyledProperty<double> VTitleTextFontSizeProperty = AvaloniaProperty.Register<VLoadingBar, double>(nameof(VTitleTextFontSize), 20);
    public double VTitleTextFontSize { get => GetValue(VTitleTextFontSizeProperty); set => SetValue(VTitleTextFontSizeProperty, value); }
    public static readonly StyledProperty<FontWeight> VTitleTextFontWeightProperty = AvaloniaProperty.Register<VLoadingBar, FontWeight>(nameof(VTitleTextFontWeight), FontWeight.Normal);
    public FontWeight VTitleTextFontWeight { get => GetValue(VTitleTextFontWeightProperty); set => SetValue(VTitleTextFontWeightProperty, value); }
    public static readonly StyledProperty<IBrush?> VTitleTextForegroundProperty = AvaloniaProperty.Register<VLoadingBar, IBrush?>(nameof(VTitleTextForeground));
    public IBrush? VTitleTextForeground { get => GetValue(VTitleTextForegroundProperty); set => SetValue(VTitleTextForegroundProperty, value); }
    public static readonly StyledProperty<FontFamily> VTextFontFamilyProperty = AvaloniaProperty.Register<VLoadingBar, FontFamily>(nameof(VTextFontFamily), FontFamily.Default);
    public FontFamily VTextFontFamily { get => GetValue(VTextFontFamilyProperty); set => SetValue(VTextFontFamilyProperty, value); }
    public static readonly StyledProperty<IBrush?> VProgressBarForegroundProperty = AvaloniaProperty.Register<VLoadingBar, IBrush?>(nameof(VProgressBarForeground));
    public IBrush? VProgressBarForeground { get => GetValue(VProgressBarForegroundProperty); set => SetValue(VProgressBarForegroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VProgressBarbackgroundProperty = AvaloniaProperty.Register<VLoadingBar, IBrush?>(nameof(VProgressBarbackground));
    public IBrush? VProgressBarbackground { get => GetValue(VProgressBarbackgroundProperty); set => SetValue(VProgressBarbackgroundProperty, value); }
    public static readonly StyledProperty<CornerRadius> VProgressBarCornerRadiusProperty = AvaloniaProperty.Register<VLoadingBar, CornerRadius>(nameof(VProgressBarCornerRadius));
    public CornerRadius VProgressBarCornerRadius { get => GetValue(VProgressBarCornerRadiusProperty); set => SetValue(VProgressBarCornerRadiusProperty, value); }
    public static readonly StyledProperty<double> VProgressBarWidthProperty = AvaloniaProperty.Register<VLoadingBar, double>(nameof(VProgressBarWidth), double.NaN);
    public double VProgressBarWidth { get => GetValue(VProgressBarWidthProperty); set => SetValue(VProgressBarWidthProperty, value); }
    public static readonly StyledProperty<double> VProgressBarHeightProperty = AvaloniaProperty.Register<VLoadingBar, double>(nameof(VProgressBarHeight), double.NaN);
    public double VProgressBarHeight { get => GetValue(VProgressBarHeightProperty); set => SetValue(VProgressBarHeightProperty, value); }
    public static readonly StyledProperty<Thickness> VProgressBarMarginProperty = AvaloniaProperty.Register<VLoadingBar, Thickness>(nameof(VProgressBarMargin));
    public Thickness VProgressBarMargin { get => GetValue(VProgressBarMarginProperty); set => SetValue(VProgressBarMarginProperty, value); }
}
