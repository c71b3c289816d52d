/*
 * Shows screens in one window, nested through awaits. Each Abrir resolves the view for a model
 * from the container, puts it in the window, awaits the model's Apresentar, and then puts back
 * whatever was shown before. Screens therefore stack like nested calls, and the innermost one is
 * visible. Executar chooses the flow: login followed by the farm and talhão loops; the
 * configuration selection loop; or any single screen found by type name through reflection, with
 * its input supplied by Entrada.
 */
using Avalonia.Controls;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Assets;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.ConfiguracaoAplicativo;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarFazenda;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login.GerenciarTalhao;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.TelasConfiguracoes;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;
using Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados;
using Solribex.Dominio.Mensagens.ModuloOperacao;

namespace Solribex.Maquina.Apresentacao.ApresentacaoAplicativos;

/// <summary>
/// The shell: shows the screens in one window, one over the other, and runs the flow between them.
/// </summary>
public class Navegacao(IServiceProvider servicos, ContentControl janela) : INavegacao
{
    /// <summary>This application.</summary>
    public static readonly IdentidadeAplicativo Aplicativo = new(Guid.Parse("3f6d2c1a-8b4e-4f0a-9c2d-5e7a1b3c9d01"));

    /// <summary>The machine's controller type.</summary>
    public static readonly IdentidadeTipoControlador TipoControlador = new(Guid.Parse("7a2e9b4c-1d3f-4e6a-8b5c-0f9d2e4a6c12"));

    /// <summary>
    /// Set again each time a screen opens; it is not put back when that screen closes.
    /// </summary>
    public bool PodeVoltar { get; private set; }

    /// <summary>
    /// Voltar is offered only when some screen already fills the window, so the first screen opened
    /// gets none.
    /// </summary>
    public Task<TSaida?> Abrir<TModelo, TEntrada, TSaida>(TEntrada? entrada)
        where TModelo : ModeloApresentacao<TEntrada, TSaida> =>
        AbrirTela<TModelo, TEntrada, TSaida>(entrada, janela.Content is not null);

    /// <summary>Opens the screen; with <paramref name="podeVoltar"/> it shows Voltar.</summary>
    private async Task<TSaida?> AbrirTela<TModelo, TEntrada, TSaida>(TEntrada? entrada, bool podeVoltar)
        where TModelo : ModeloApresentacao<TEntrada, TSaida>
    {
        // GetRequiredService throws when no view is registered for the model.
        var tela = servicos.GetRequiredService<IApresentacao<TModelo>>();
        var anterior = janela.Content;
        PodeVoltar = podeVoltar;
        janela.Content = tela;
        try
        {
            return await tela.ModeloApresentacao.Apresentar(entrada, this);
        }
        finally
        {
            // The finally puts the earlier screen back even when Apresentar throws, so the
            // caller's screen reappears.
            janela.Content = anterior;
        }
    }

    /// <summary>
    /// With no screen named: login, then farms and their talhões. Else that screen, until it concludes.
    /// </summary>
    public async Task Executar(string? nomeTela)
    {
        if (nomeTela is null)
        {
            await Abrir<ModeloApresentacaoInitialLoginAplicativo, IdentidadeAplicativo, IdentidadeSessaoDoDispositivo>(Aplicativo);
            // The login's output is discarded. Each farm chosen opens its talhões, and each talhão
            // chosen is printed before the talhão list opens again. A null output leaves the
            // talhão list for the farm list, and a null output there ends the flow.
            while (await Abrir<ModeloApresentacaoGerenciamentoFazenda, Void, Fazenda>(null) is { } fazenda)
                while (await Abrir<ModeloApresentacaoGerenciamentoTalhao, IdentidadeFazenda, Talhao>(fazenda.Identidade) is { } talhao)
                    Console.WriteLine($"Talhão escolhido: {talhao.Nome} ({talhao.Identidade.Id})");
            return;
        }

        // The board-configuration loop runs only under this name, instead of the single-screen
        // path.
        if (nomeTela == nameof(ConfiguracaoAplicativo.ApresentacaoTelaSelecaoConfiguracao))
        {
            await SelecionarConfiguracao();
            return;
        }

        // Finds a type in this assembly with that simple name that implements IApresentacao<T>,
        // and takes T as the model; it throws when there is none.
        var modelo = typeof(Navegacao).Assembly.GetTypes()
            .Where(tipo => tipo.Name == nomeTela)
            .SelectMany(tipo => tipo.GetInterfaces())
            .FirstOrDefault(tipo => tipo.IsGenericType && tipo.GetGenericTypeDefinition() == typeof(IApresentacao<>))
            ?.GetGenericArguments()[0]
            ?? throw new ArgumentException($"Nenhuma tela registrada se chama {nomeTela}.");
        // Walks up the base types until ModeloApresentacao<TEntrada, TSaida> is reached, to learn
        // the input and output types; the model must derive from it.
        var baseModelo = modelo.BaseType!;
        while (!baseModelo.IsGenericType || baseModelo.GetGenericTypeDefinition() != typeof(ModeloApresentacao<,>))
            baseModelo = baseModelo.BaseType!;
        var tipos = baseModelo.GetGenericArguments();
        // Abrir is generic, so it is closed over the types found at run time. The result is
        // awaited as a plain Task, and the screen's output is discarded.
        var abrir = GetType().GetMethod(nameof(Abrir))!.MakeGenericMethod(modelo, tipos[0], tipos[1]);
        await (Task)abrir.Invoke(this, [Entrada(tipos[0])])!;
    }

    private async Task SelecionarConfiguracao()
    {
        // Repeats until the selection screen returns Nenhum. Placa opens the board configuration
        // over it with Voltar forced on, and any other button is only printed.
        while (await Abrir<ModeloApresentacaoTelaSelecaoConfiguracao, string, BotaoClickado>(LanguageResources.Configuracoes) is var botao
               && botao != BotaoClickado.Nenhum)
        {
            if (botao == BotaoClickado.Placa)
                await AbrirTela<ModeloApresentacaoConfiguracaoPlacaEletronica, Void, Void>(null, podeVoltar: true);
            else
                Console.WriteLine($"Configuração escolhida: {botao}");
        }
    }

    /// <summary>
    /// Only these input types get a value when a screen is opened by name: this application, the
    /// controller type, or an array holding it. Any other input type gets null.
    /// </summary>
    private static object? Entrada(Type tipo) =>
        tipo == typeof(IdentidadeAplicativo) ? Aplicativo
        : tipo == typeof(IdentidadeTipoControlador) ? TipoControlador
        : tipo == typeof(IdentidadeTipoControlador[]) ? new[] { TipoControlador }
        : null;
}
