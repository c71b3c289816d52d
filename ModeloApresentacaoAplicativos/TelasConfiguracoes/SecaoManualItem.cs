using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;

/// <summary>A row of the manual section list: the section's number and its width as typed.</summary>
public partial class SecaoManualItem(int numero) : ObservableObject
{
    public int QuantidadeSecoes { get; } = numero;

    [ObservableProperty]
    private string? larguraSecoes = "0";
}
