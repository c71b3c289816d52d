/*
 * Lets the user pick a .shp file and its matching .dbf file, then turns the polygon shapes they
 * hold into an array of GeoPolygon2D in latitude and longitude degrees. OnApplyTemplate wires the
 * pickers, close and load actions to buttons in the template. FuncaoCarregarShp and
 * FuncaoCarregarDbf fill FileShape and FileDBase through LoadDialog, and they enable loading only
 * when both streams are present. The load button runs LoadGeoPolygon, then the bound
 * CarregarArquivosCommand with this control as its parameter, then closes both streams and resets
 * the selection. Feedback reaches the template through MessageFeedback, TitleFeedback, Error and
 * Success, which are direct properties backed by private fields.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Avalonia.Platform.Storage;
using Solribex.Mathematics.Infraestrutura.Shapefile;
using Solribex.Mathematics.Model.Dimensions.PlaneAngle;
using Solribex.Mathematics.Model.Geographic;
using Solribex.Mathematics.Model.Geometry.DoublePrecision;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Solribex.Mathematics.Model.GeoMapping;
using Path = System.IO.Path;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.Components
{

    /// <summary>
    /// It has no visual tree of its own and needs a template that supplies the PART_ buttons. If a
    /// part is missing, its action cannot be reached, but nothing throws.
    /// </summary>
    public class LoadShapeFilesControl : TemplatedControl
    {
        /// <summary>
        /// These are backing fields for the direct properties below. Each setter goes through
        /// SetAndRaise, so bindings hear of a change only when the value actually changes.
        /// </summary>
        private string messageFeedback = string.Empty;
        private string titleFeedback = string.Empty;
        private string title = string.Empty;
        /// <summary>
        /// The Shape and DBase names have public setters, while the SHP and DBF names have private
        /// ones. The pickers write the same file name to both of a pair, but a load clears only the
        /// SHP and DBF names.
        /// </summary>
        private string nomeArquivoShape = string.Empty;
        private string nomeArquivoSHP = string.Empty;
        private string nomeArquivoDBase = string.Empty;
        private string nomeArquivoDBF = string.Empty;

        /// <summary>
        /// A direct property reads and writes the instance field through these accessors instead of
        /// Avalonia's value store, so the field holds the value.
        /// </summary>
        public static readonly DirectProperty<LoadShapeFilesControl, string> MessageFeedbackProperty =
         AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, string>(nameof(MessageFeedback), @this => @this.MessageFeedback, (@this, value) => @this.MessageFeedback = value);

        public static readonly DirectProperty<LoadShapeFilesControl, string> TitleFeedbackProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, string>(nameof(TitleFeedback), @this => @this.TitleFeedback, (@this, value) => @this.TitleFeedback = value);

        public static readonly DirectProperty<LoadShapeFilesControl, string> TitleProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, string>(nameof(Title), @this => @this.Title, (@this, value) => @this.Title = value);

        /// <summary>
        /// O par chave-valor do conte�do do arquivo .shape 
        /// </summary>
        public static readonly DirectProperty<LoadShapeFilesControl, KeyValuePair<string, Stream>?> FileShapeProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, KeyValuePair<string, Stream>?>(nameof(FileShape), @this => @this.FileShape, (@this, value) => @this.FileShape = value);

        /// <summary>
        /// O par chave-valor do conte�do do arquivo .dbf 
        /// </summary>
        public static readonly DirectProperty<LoadShapeFilesControl, KeyValuePair<string, Stream>?> FileDBaseProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, KeyValuePair<string, Stream>?>(nameof(FileDBase), @this => @this.FileDBase, (@this, value) => @this.FileDBase = value);

        /// <summary>
        /// Only a successful LoadGeoPolygon sets this, so a failed load leaves the previous
        /// polygons in place.
        /// </summary>
        public static readonly DirectProperty<LoadShapeFilesControl, GeoPolygon2D[]> ColecaoGeoPolygon2DProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, GeoPolygon2D[]>(nameof(ColecaoGeoPolygon2D), @this => @this.ColecaoGeoPolygon2D, (@this, value) => @this.ColecaoGeoPolygon2D = value);

        public static readonly DirectProperty<LoadShapeFilesControl, string> NomeArquivoShapeProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, string>(nameof(NomeArquivoShape), @this => @this.NomeArquivoShape, (@this, value) => @this.NomeArquivoShape = value);

        public static readonly DirectProperty<LoadShapeFilesControl, string> NomeArquivoSHPProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, string>(nameof(NomeArquivoSHP), @this => @this.NomeArquivoSHP, (@this, value) => @this.NomeArquivoSHP = value);

        public static readonly DirectProperty<LoadShapeFilesControl, string> NomeArquivoDBaseProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, string>(nameof(NomeArquivoDBase), @this => @this.NomeArquivoDBase, (@this, value) => @this.NomeArquivoDBase = value);

        public static readonly DirectProperty<LoadShapeFilesControl, string> NomeArquivoDBFProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, string>(nameof(NomeArquivoDBF), @this => @this.NomeArquivoDBF, (@this, value) => @this.NomeArquivoDBF = value);

        /// <summary>
        /// Error and Success both start false, so neither state shows before a pick or a load.
        /// After that, every write sets them to opposite values.
        /// </summary>
        public static readonly DirectProperty<LoadShapeFilesControl, bool> ErrorProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, bool>(nameof(Error), @this => @this.Error, (@this, value) => @this.Error = value, false);

        public static readonly DirectProperty<LoadShapeFilesControl, bool> SuccessProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, bool>(nameof(Success), @this => @this.Success, (@this, value) => @this.Success = value, false);

        /// <summary>
        /// The pickers set this true just when both FileShape and FileDBase hold a stream.
        /// </summary>
        public static readonly DirectProperty<LoadShapeFilesControl, bool> CarregarHabilitadoProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, bool>(nameof(CarregarHabilitado), @this => @this.CarregarHabilitado, (@this, value) => @this.CarregarHabilitado = value, false);

        /// <summary>
        /// OnApplyTemplate sets this from the platform check, so it is true only on Android.
        /// </summary>
        public static readonly DirectProperty<LoadShapeFilesControl, bool> AbrirArquivoDBaseFileHabilitadoProperty =
            AvaloniaProperty.RegisterDirect<LoadShapeFilesControl, bool>(nameof(AbrirArquivoDBaseFileHabilitado), @this => @this.AbrirArquivoDBaseFileHabilitado, (@this, value) => @this.AbrirArquivoDBaseFileHabilitado = value, false);

        /// <summary>
        /// Unlike the others, this is a styled property, so it lives in Avalonia's value store and
        /// can come from a binding or a style. ExecuteLoad_Click runs it after the polygons are
        /// built.
        /// </summary>
        public static readonly StyledProperty<ICommand> CarregarArquivosCommandProperty =
            AvaloniaProperty.Register<LoadShapeFilesControl, ICommand>(nameof(CarregarArquivosCommand));


        /// <summary>
        /// OnApplyTemplate looks up the template parts by these names. A template must use these
        /// exact names for its buttons to be wired.
        /// </summary>
        private const string PartButtonShape = "PART_Button_Shape";
        private const string PartButtonDBase = "PART_Button_DBase";
        private const string PartButtonClose = "PART_Button_Close";
        private const string PartButtonLoad = "PART_Button_Load";


        /// <summary>
        /// Each pair holds the file name from the dialog and its open read stream. The control
        /// disposes these streams when a new pick replaces them and after a load.
        /// </summary>
        private KeyValuePair<string, Stream>? fileShape = null;

        private KeyValuePair<string, Stream>? fileDBase = null;
        /// <summary>
        /// It starts as an empty array instead of null, so readers can enumerate it before any
        /// load.
        /// </summary>
        private GeoPolygon2D[] colecaoGeoPolygon2D = [];

        private bool error = false;
        private bool success = false;

        private bool carregarHabilitado = false;
        private bool abrirArquivoDBaseFileHabilitado = false;


        public string MessageFeedback
        {
            get => messageFeedback;
            set => SetAndRaise(MessageFeedbackProperty, ref messageFeedback, value);
        }


        public string TitleFeedback
        {
            get => titleFeedback;
            set => SetAndRaise(TitleFeedbackProperty, ref titleFeedback, value);
        }

        public string Title
        {
            get => title;
            set => SetAndRaise(TitleProperty, ref title, value);
        }



        /// <summary>
        /// O par chave-valor do conte�do do arquivo .shape 
        /// </summary>
        public KeyValuePair<string, Stream>? FileShape
        {
            get => fileShape;
            set => SetAndRaise(FileShapeProperty, ref fileShape, value);
        }

        /// <summary>
        /// O par chave-valor do conte�do do arquivo .dbf 
        /// </summary>
        public KeyValuePair<string, Stream>? FileDBase
        {
            get => fileDBase;
            set => SetAndRaise(FileDBaseProperty, ref fileDBase, value);
        }

        public GeoPolygon2D[] ColecaoGeoPolygon2D
        {
            get => colecaoGeoPolygon2D;
            set => SetAndRaise(ColecaoGeoPolygon2DProperty, ref colecaoGeoPolygon2D, value);
        }

        public string NomeArquivoShape
        {
            get => nomeArquivoShape;
            set => SetAndRaise(NomeArquivoShapeProperty, ref nomeArquivoShape, value);
        }

        public string NomeArquivoSHP
        {
            get => nomeArquivoSHP;
            // Only the pickers and the load action change this name.
            private set => SetAndRaise(NomeArquivoSHPProperty, ref nomeArquivoSHP, value);
        }

        public string NomeArquivoDBase
        {
            get => nomeArquivoDBase;
            set => SetAndRaise(NomeArquivoDBaseProperty, ref nomeArquivoDBase, value);
        }

        public string NomeArquivoDBF
        {
            get => nomeArquivoDBF;
            private set => SetAndRaise(NomeArquivoDBFProperty, ref nomeArquivoDBF, value);
        }

        public bool Error
        {
            get => error;
            set => SetAndRaise(ErrorProperty, ref error, value);
        }

        public bool Success
        {
            get => success;
            set => SetAndRaise(SuccessProperty, ref success, value);
        }

        public bool CarregarHabilitado
        {
            get => carregarHabilitado;
            set => SetAndRaise(CarregarHabilitadoProperty, ref carregarHabilitado, value);
        }

        public bool AbrirArquivoDBaseFileHabilitado
        {
            get => this.abrirArquivoDBaseFileHabilitado;
            set => SetAndRaise(AbrirArquivoDBaseFileHabilitadoProperty, ref abrirArquivoDBaseFileHabilitado, value);
        }

        /// <summary>
        /// Callers read and write this through the value store, unlike the field-backed properties
        /// above.
        /// </summary>
        public ICommand CarregarArquivosCommand
        {
            get => GetValue(CarregarArquivosCommandProperty);
            set => SetValue(CarregarArquivosCommandProperty, value);
        }

        /// <summary>
        /// Closing only hides the control, so a pick made before closing is still there when Show
        /// is called again.
        /// </summary>
        public void Show() => IsVisible = true;

        protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
        {
            base.OnApplyTemplate(e);

            // OSPlatform.Create builds a platform by name, and RuntimeInformation compares it with
            // the running OS. This runs each time a template is applied.
            AbrirArquivoDBaseFileHabilitado = RuntimeInformation.IsOSPlatform(OSPlatform.Create("Android"));

            // Each handler goes to the button found in the template being applied, so a new
            // template gets its own buttons wired.
            InitializeButton(e, PartButtonShape, (s, args) => FuncaoCarregarShp());
            InitializeButton(e, PartButtonDBase, (s, args) => FuncaoCarregarDbf());
            // Close only hides the control. Unlike a load, it closes no stream and clears no
            // selection.
            InitializeButton(e, PartButtonClose, (s, args) => IsVisible = false);
            InitializeButton(e, PartButtonLoad, ExecuteLoad_Click);
        }

        #region C�digo movido do XAML para o C#

        /// <summary>
        /// Find gives nothing usable for a missing part or a part that is not a Button, so the
        /// pattern match skips it without error.
        /// </summary>
        private void InitializeButton(TemplateAppliedEventArgs e, string partName, EventHandler<RoutedEventArgs> clickHandler)
        {
            if (e.NameScope.Find<Button>(partName) is Button button)
            {
                button.Click += clickHandler;
            }
        }

        /// <summary>
        /// The order matters. The polygons must be built while the streams are still open, and the
        /// command must run before the reset so it can read ColecaoGeoPolygon2D, Error and Success
        /// from the control it receives.
        /// </summary>
        private void ExecuteLoad_Click(object? sender, RoutedEventArgs e)
        {
            // If a file is missing or the names do not pair, this does nothing, and the earlier
            // polygons and flags stay as they were.
            LoadGeoPolygon();

            // The command runs whatever the parse produced, even when Error is set. A null command
            // is skipped.
            if (CarregarArquivosCommand?.CanExecute(this) == true)
            {
                CarregarArquivosCommand.Execute(this);
            }

            // The selection is cleared after the command runs, so the command sees the file names
            // before they are reset. The streams, read by then, are closed.
            FileShape?.Value.Dispose();
            FileDBase?.Value.Dispose();
            FileShape = null;

            FileDBase = null;

            NomeArquivoSHP = string.Empty;
            NomeArquivoDBF = string.Empty;

            CarregarHabilitado = false;

            IsVisible = false;
        }

        /// <summary>
        /// This and the two handlers below perform the same actions as the lambdas attached in
        /// OnApplyTemplate.
        /// </summary>
        private void FecharImportarBordadura_Click(object? sender, RoutedEventArgs e)
        {
            IsVisible = false;
        }

        private void Button_Open_Shape_Click(object? sender, RoutedEventArgs e)
        {
            FuncaoCarregarShp();
        }

        private void Button_Open_DBase_Click(object? sender, RoutedEventArgs e)
        {
            FuncaoCarregarDbf();
        }

        #endregion C�digo movido do XAML para o C#



        /// <summary>
        /// Opens a single-file picker. It returns the picked file's name with an open read stream,
        /// or null when there is no TopLevel, the user cancels, or the name lacks the extension.
        /// The caller owns the returned stream.
        /// </summary>
        private async Task<KeyValuePair<string, Stream>?> LoadDialog(
            string title,
            IReadOnlyList<FilePickerFileType> filter,
            string extension)
        {
            var topLevel = TopLevel.GetTopLevel(this);

            // A control that is not attached to a window has no TopLevel, so no picker can open.
            // The method sets feedback and returns null.
            if (topLevel is null)
            {
                MessageFeedback = "O sistema n�o permite abrir Caixa de Di�logo de Arquivos.";
                TitleFeedback = "Problemas com a arquitetura do dispositivo";
                return null;
            }

            var fp = topLevel.StorageProvider;

            var options = new FilePickerOpenOptions
            {
                Title = title,
                AllowMultiple = false,
                FileTypeFilter = filter
            };

            // The extension is checked again on the name, ignoring case. For ".shp", "map.SHP"
            // passes, while "map.txt" leaves an empty list and the method returns null.
            var files = (await fp.OpenFilePickerAsync(options)
                .WithSync())?
                .Where(file => file.Name.EndsWith(extension, StringComparison.OrdinalIgnoreCase))
                .ToList();

            if (files != null && files.Any())
            {
                // Only the first file is opened. AllowMultiple is false, so there is at most one.
                Stream stream = await files[0].OpenReadAsync().WithSync();

                return new KeyValuePair<string, Stream>(files[0].Name, stream);
            }

            return null;
        }

        /// <summary>
        /// As an async void click handler, nothing waits for it, so the state after the dialog
        /// changes only once the dialog closes.
        /// </summary>
        private async void FuncaoCarregarShp()
        {
            // The state is reset before the dialog opens: Error is true until LoadGeoPolygon
            // succeeds, and both files are closed and cleared, so loading is off until a new pair
            // is picked. Picking a new .shp always drops any .dbf picked before.
            Error = true;
            Success = false;
            CarregarHabilitado = false;

            FileShape?.Value.Dispose();
            FileDBase?.Value.Dispose();
            FileShape = null;
            FileDBase = null;

            var title = "Selecione o arquivo Shape (.shp)";
            var filter = new FilePickerFileType("Shapefiles (*.shp)")
            {
                Patterns = ["*.shp"]
            };

            // A null result means the pick was cancelled or rejected. The method then falls
            // through with loading still off.
            FileShape = await LoadDialog(title, [filter], ".shp").WithSync();

            if (FileShape != null)
            {
                if (!ValidaArquivoEscolhido(FileShape.Value.Key))
                {
                    // On a name mismatch, the .dbf names are cleared but FileShape keeps its
                    // stream, and loading stays off because the method returns before enabling it.
                    NomeArquivoDBF = NomeArquivoDBase = string.Empty;

                    FileDBase = null;

                    return;
                }

                // Both name properties get the bare file name from the picker, not a full path.
                NomeArquivoSHP = NomeArquivoShape = FileShape.Value.Key;

                if (FileShape.Value.Value is FileStream)
                {
                    // For "parcel.shp" this gives "parcel.dbf", and the name is shown before the
                    // file is known to exist.
                    NomeArquivoDBase = NomeArquivoDBF = Path.ChangeExtension(NomeArquivoShape, ".dbf");

                    // This cast works only when the picked stream is a FileStream, which is why
                    // the lookup runs only then. Otherwise the .dbf must be picked by hand, and
                    // that button is enabled only on Android.
                    var fileDBasePath = Path.ChangeExtension(((FileStream)FileShape.Value.Value).Name, ".dbf");

                    if (!File.Exists(fileDBasePath))
                    {
                        MessageFeedback = "Este arquivo Shape n�o tem um arquivo .DBF correspondente.";
                        TitleFeedback = "Aten��o";

                        // The return leaves FileDBase null, and loading off.
                        return;
                    }

                    // The .dbf is opened from disk beside the .shp: "/data/parcel.shp" leads to
                    // "/data/parcel.dbf". The key is the bare name, so later name checks compare
                    // like with like.
                    FileDBase = new KeyValuePair<string, Stream>(NomeArquivoDBase, File.OpenRead(fileDBasePath));
                }
            }

            // Loading is enabled only when both streams are present. A successful pick of a file
            // sets both; for any other stream the .dbf must still be picked.
            CarregarHabilitado = FileShape != null && FileDBase != null;
        }

        /// <summary>
        /// Unlike FuncaoCarregarShp, this keeps FileShape and replaces only the .dbf. That lets it
        /// complete a pair whose .shp stream was not a FileStream.
        /// </summary>
        private async void FuncaoCarregarDbf()
        {
            var title = "Selecione o arquivo DBase (.dbf)";
            var filter = new FilePickerFileType("Shapefiles (*.dbf)")
            {
                Patterns = ["*.dbf"]
            };

            // The old stream is disposed before the dialog opens, so cancelling leaves FileDBase
            // null rather than keeping the old pick.
            FileDBase?.Value.Dispose();
            FileDBase = await LoadDialog(title, [filter], ".dbf").WithSync();

            if (FileDBase != null)
            {
                // With FileShape "a.shp", picking "a.dbf" compares "a" with "a" and passes.
                // Picking "b.dbf" is rejected, and its stream is closed.
                if (!ValidaArquivoEscolhido(FileDBase.Value.Key))
                {
                    NomeArquivoDBase = NomeArquivoDBF = string.Empty;

                    FileDBase.Value.Value.Dispose();
                    FileDBase = null;

                    return;
                }

                NomeArquivoDBase = NomeArquivoDBF = FileDBase.Value.Key;
            }

            // If only a .dbf is picked and no .shp is chosen, loading stays off.
            CarregarHabilitado = FileShape != null && FileDBase != null;
        }


        /// <summary>
        /// Returns true unless both files are chosen and their names without the extension
        /// differ. The extension is compared without regard to case, as the dialog checks it.
        /// </summary>
        private bool ValidaArquivoEscolhido(string fileName)
        {
            var extension = Path.GetExtension(fileName);

            if (extension.Equals(".shp", StringComparison.OrdinalIgnoreCase) && FileDBase != null)
            {
                // The name comparison is ordinal and case-sensitive, so "Map.shp" and "map.dbf" do
                // not pair.
                return Path.GetFileNameWithoutExtension(fileName).Equals(Path.GetFileNameWithoutExtension(FileDBase.Value.Key));
            }
            else if (extension.Equals(".dbf", StringComparison.OrdinalIgnoreCase) && FileShape != null)
            {
                return Path.GetFileNameWithoutExtension(fileName).Equals(Path.GetFileNameWithoutExtension(FileShape.Value.Key));
            }

            return true;
        }

        /// <summary>
        /// It reads the fields rather than the properties; they hold the same values. It returns
        /// quietly when either stream is missing or the names do not pair.
        /// </summary>
        private void LoadGeoPolygon()
        {
            if (fileShape != null && fileDBase != null)
            {
                var shapeFile = fileShape.Value.Key;
                var dBaseFile = fileDBase.Value.Key;

                // The names without the extension must be the same, so "a.b.shp" goes with
                // "a.b.dbf". The extensions are compared without regard to case, as the dialog
                // checks them, so "x.SHP" loads too.
                if (Path.GetFileNameWithoutExtension(shapeFile) != Path.GetFileNameWithoutExtension(dBaseFile)
                    || !Path.GetExtension(shapeFile).Equals(".shp", StringComparison.OrdinalIgnoreCase)
                    || !Path.GetExtension(dBaseFile).Equals(".dbf", StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                try
                {
                    // Parses the geometry stream together with the attribute stream. Only polygon
                    // shapes are kept, and shapes of any other kind are dropped.
                    var shapeMap = ShapefileParser.ReadShapeFile(fileShape.Value.Value, fileDBase.Value.Value);
                    var polygonShapes = shapeMap.Shapes.OfType<PolygonShape>()
                        .ToList();

                    // If the files hold no polygon shapes, the else branch sets Error and the
                    // feedback, and ColecaoGeoPolygon2D keeps its old value.
                    if (polygonShapes.Count != 0)
                    {
                        // Each PolygonShape can hold several polygons, and SelectMany flattens
                        // them so each becomes one GeoPolygon2D: two shapes with 3 and 1 parts
                        // give 4. X is read as longitude and Y as latitude, both in degrees, so a
                        // point with X -47.9 and Y -15.8 becomes a Position2D with latitude -15.8
                        // and longitude -47.9.
                        ColecaoGeoPolygon2D = polygonShapes
                            .SelectMany(p => p.Polygons
                                .Select(x => new GeoPolygon2D(x.PolyLine2D.Points
                                    .Select(point => new Position2D(
                                        new ArcDegree(point.Y), // Latitude
                                        new ArcDegree(point.X)  // Longitude
                                    ))
                                    .ToArray()
                                )))
                            .ToArray();

                        Error = false;
                        Success = true;
                    }
                    else
                    {
                        MessageFeedback = "Selecione ambos os arquivos .shp e .dbf.";
                        TitleFeedback = "Arquivo Faltando";

                        Error = true;
                        Success = false;
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    MessageFeedback = "Este arquivo pode estar corrompido.";
                    TitleFeedback = "Arquivo Corrompido";

                    Error = true;
                    Success = false;
                }
            }
        }
    }
}
