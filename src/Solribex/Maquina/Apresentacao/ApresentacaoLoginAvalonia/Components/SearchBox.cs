using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Media;
using System.Windows.Input;

namespace Solribex.Maquina.Apresentacao.ApresentacaoLoginAvalonia.Components
{
    /// <summary>
    /// Search box used on the login screen; adds a search command, a fixed height and width, and
    /// brushes for the hint text and the icon on top of AutoCompleteBox.
    /// </summary>
    public class SearchBox : AutoCompleteBox
    {
        /// <summary>
        /// Define the <see cref="SearchCommand"/> property.
        /// </summary>
        public new static readonly StyledProperty<ICommand?> SearchCommandProperty =
            AvaloniaProperty.Register<SearchBox, ICommand?>(name: nameof(SearchCommand));

        /// <summary>
        /// Define the <see cref="CustomHeight"/> property.
        /// </summary>
        public new static readonly DirectProperty<SearchBox, double> CustomHeightProperty =
            AvaloniaProperty.RegisterDirect<SearchBox, double>(nameof(CustomHeight), o => o.CustomHeight, (o, v) => o.CustomHeight = v);

        /// <summary>
        /// Define the <see cref="CustomWidth"/> property.
        /// </summary>
        public new static readonly DirectProperty<SearchBox, double> CustomWidthProperty =
            AvaloniaProperty.RegisterDirect<SearchBox, double>(nameof(CustomWidth), o => o.CustomWidth, (o, v) => o.CustomWidth = v);

        /// <summary>
        /// Defines the <see cref="WatermarkForeground"/> property.
        /// </summary>
        public new static readonly StyledProperty<IBrush?> WatermarkForegroundProperty =
            AvaloniaProperty.Register<SearchBox, IBrush?>(nameof(WatermarkForeground), defaultValue: Brush.Parse("#EFEFEF"), true, BindingMode.OneTime);

        /// <summary>
        /// Inherited like the watermark brush, so a value set on an ancestor applies here unless
        /// set locally; defaults to #A7B0B3.
        /// </summary>
        public new static readonly StyledProperty<IBrush?> IconColorProperty =
            AvaloniaProperty.Register<SearchBox, IBrush?>(nameof(IconColor), defaultValue: Brush.Parse("#A7B0B3"), true, BindingMode.OneTime);

        /// <summary>
        /// Backing field for the direct property; the box starts at 58 until a screen sets
        /// CustomHeight.
        /// </summary>
        private double height = 58;
        /// <summary>
        /// Starts at zero, so CustomWidth stays 0 until a screen assigns it.
        /// </summary>
        private double width;

        /// <summary>
        /// Gets or sets the command invoked whenever the SearchButton is clicked.
        /// </summary>
        public new ICommand? SearchCommand
        {
            get => GetValue(SearchCommandProperty);
            set => SetValue(SearchCommandProperty, value);
        }

        public double CustomHeight
        {
            get => height;
            // SetAndRaise notifies listeners only when the new value differs, so setting 58 again
            // on a fresh box raises no change.
            set => SetAndRaise(CustomHeightProperty, ref height, value);
        }
        public double CustomWidth
        {
            get => width;
            set => SetAndRaise(CustomWidthProperty, ref width, value);
        }

        /// <summary>
        /// Gets or sets the brush to use for the watermark text.
        /// </summary>
        public new IBrush? WatermarkForeground
        {
            get => GetValue(WatermarkForegroundProperty);
            set => SetValue(WatermarkForegroundProperty, value);
        }

        /// <summary>
        /// Brush for the search icon, read through IconColorProperty.
        /// </summary>
        public IBrush? IconColor
        {
            get => GetValue(IconColorProperty);
            set => SetValue(IconColorProperty, value);
        }
    }
}
