// Stand-in for the maker's UI control library (which can't be had): its VCustomButton, a tile with a text and either an icon or an image.

using Avalonia;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VCustomButton : VButtonBase
{
    public static readonly StyledProperty<Geometry?> VNormalIconProperty = AvaloniaProperty.Register<VCustomButton, Geometry?>(nameof(VNormalIcon));
    public Geometry? VNormalIcon { get => GetValue(VNormalIconProperty); set => SetValue(VNormalIconProperty, value); }
    public static readonly StyledProperty<Geometry?> VPressedIconProperty = AvaloniaProperty.Register<VCustomButton, Geometry?>(nameof(VPressedIcon));
    public Geometry? VPressedIcon { get => GetValue(VPressedIconProperty); set => SetValue(VPressedIconProperty, value); }
    public static readonly StyledProperty<double> VIconWidthProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VIconWidth), double.NaN);
    public double VIconWidth { get => GetValue(VIconWidthProperty); set => SetValue(VIconWidthProperty, value); }
    public static readonly StyledProperty<double> VIconHeightProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VIconHeight), double.NaN);
    public double VIconHeight { get => GetValue(VIconHeightProperty); set => SetValue(VIconHeightProperty, value); }
    public static readonly StyledProperty<IImage?> VNormalImageProperty = AvaloniaProperty.Register<VCustomButton, IImage?>(nameof(VNormalImage));
    public IImage? VNormalImage { get => GetValue(VNormalImageProperty); set => SetValue(VNormalImageProperty, value); }
    public static readonly StyledProperty<IImage?> VPressedImageProperty = AvaloniaProperty.Register<VCustomButton, IImage?>(nameof(VPressedImage));
    public IImage? VPressedImage { get => GetValue(VPressedImageProperty); set => SetValue(VPressedImageProperty, value); }
    public static readonly StyledProperty<double> VImageWidthProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VImageWidth), double.NaN);
    public double VImageWidth { get => GetValue(VImageWidthProperty); set => SetValue(VImageWidthProperty, value); }
    public static readonly StyledProperty<double> VImageHeightProperty = AvaloniaProperty.Register<VCustomButton, double>(nameof(VImageHeight), double.NaN);
    public double VImageHeight { get => GetValue(VImageHeightProperty); set => SetValue(VImageHeightProperty, value); }
    public static readonly StyledProperty<IBrush?> VNormalTextForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VNormalTextForeground));
    public IBrush? VNormalTextForeground { get => GetValue(VNormalTextForegroundProperty); set => SetValue(VNormalTextForegroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VPressedTextForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedTextForeground));
    public IBrush? VPressedTextForeground { get => GetValue(VPressedTextForegroundProperty); set => SetValue(VPressedTextForegroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VPressedBorderBrushProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPressedBorderBrush));
    public IBrush? VPressedBorderBrush { get => GetValue(VPressedBorderBrushProperty); set => SetValue(VPressedBorderBrushProperty, value); }
    public static readonly StyledProperty<IBrush?> VPointeroverBackgroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointeroverBackground));
    public IBrush? VPointeroverBackground { get => GetValue(VPointeroverBackgroundProperty); set => SetValue(VPointeroverBackgroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VPointeroverIconForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointeroverIconForeground));
    public IBrush? VPointeroverIconForeground { get => GetValue(VPointeroverIconForegroundProperty); set => SetValue(VPointeroverIconForegroundProperty, value); }
    public static readonly StyledProperty<IBrush?> VPointoverTextForegroundProperty = AvaloniaProperty.Register<VCustomButton, IBrush?>(nameof(VPointoverTextForeground));
    public IBrush? VPointoverTextForeground { get => GetValue(VPointoverTextForegroundProperty); set => SetValue(VPointoverTextForegroundProperty, value); }
}
