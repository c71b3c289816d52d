#pragma warning disable AVP1003

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;
namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.TelasConfiguracoes;

/// <summary>
/// Interação lógica para ApresentacaoConfiguracaoGps.axaml
/// </summary>
public class ApresentacaoConfiguracaoGps : UserControl<ModeloApresentacaoConfiguracoesGps, IdentidadeAplicativo, Void>
{
    private bool isSaveActive;
    private bool isInitialized;

    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.2.5.0")]
    internal global::Solribex.Apresentacao.Avalonia.Headers.VHeader? BarraStatus;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.2.5.0")]
    internal global::Solribex.Apresentacao.Avalonia.Buttons.VButton? SaveButton;

    public ApresentacaoConfiguracaoGps()
    {
        InitializeComponent();
    }

    #pragma warning disable AVP2005

    private void ComboBox_SelectionChanged(object? sender, SelectionChangedEventArgs e)
    {
        if (isInitialized)
        {
            isInitialized = false;
        }
        else
        {
            if (sender is not null)
            {
                if (!isSaveActive)
                {
                    if (SaveButton is {} botaoSalvar)
                    {
                        botaoSalvar.IsEnabled = true;
                        isSaveActive = true;
                    }
                }
            }
        }
    }

    private void Salvar_OnClick(object? sender, RoutedEventArgs e)
    {
        if (isSaveActive)
        {
            if (SaveButton is {} botaoSalvar)
            {
                botaoSalvar.IsEnabled = false;
                isSaveActive = false;
            }
        }

        ModeloApresentacao.ComandoSalvar.Execute(null);
    }

    #pragma warning restore AVP2005
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.2.5.0")]
    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);

        var nameScope = this.FindNameScope();
        BarraStatus = nameScope?.Find<global::Solribex.Apresentacao.Avalonia.Headers.VHeader>("BarraStatus");
        SaveButton = nameScope?.Find<global::Solribex.Apresentacao.Avalonia.Buttons.VButton>("SaveButton");
    }
}
