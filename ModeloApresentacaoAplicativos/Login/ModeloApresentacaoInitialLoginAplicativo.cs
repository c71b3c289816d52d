using System.Diagnostics;
using System.Text.Json;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Dominio.Mensagens.ModuloOperacao;
using Solribex.Infraestrutura.Sincronizacao;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos.Login;

/// <summary>
/// The initial login: syncs the device's farms and talhões with the server, showing each step, then
/// hands on a device session. Without the server the device works offline.
/// </summary>
public partial class ModeloApresentacaoInitialLoginAplicativo : ModeloApresentacao<IdentidadeAplicativo, IdentidadeSessaoDoDispositivo>
{
    [ObservableProperty]
    private string estadoEventos = string.Empty;

    public StatusSincronizacao StatusSincronizacao { get; } = new();

    protected override async Task Iniciar(IdentidadeAplicativo? entrada)
    {
        var servidor = ServidorSincronizacao.Configurado(Armazenamento.Pasta);
        if (servidor.IsOnline)
        {
            await Sincronizar(servidor);
            EstadoEventos = "Sincronização concluída.";
        }
        else
        {
            EstadoEventos = "Servidor de sincronização inacessível: o dispositivo trabalha offline.";
        }

        await Task.Delay(TimeSpan.FromSeconds(2));
        Concluir(new IdentidadeSessaoDoDispositivo(Guid.NewGuid()));
    }

    /// <summary>
    /// Download: the server's farms and talhões the device lacks; process: adding them to the device's
    /// store; upload: the device's own that the server lacks or holds in another form.
    /// </summary>
    private async Task Sincronizar(ServidorSincronizacao servidor)
    {
        var fazendas = Armazenamento.Ler<List<Fazenda>>(Armazenamento.Fazendas) ?? [];
        var talhoes = Armazenamento.Ler<List<Talhao>>(Armazenamento.Talhoes) ?? [];
        List<Fazenda> novasFazendas = [];
        List<Talhao> novosTalhoes = [];
        Dictionary<string, string> fazendasRemotas = [], talhoesRemotos = [];
        var status = StatusSincronizacao;

        EstadoEventos = "Recebendo do servidor…";
        (status.QuantidadeMensagensDownload, status.MensagensPorSegundoDownlaod) = await Etapa(v => status.Downlaoding = v, () =>
        {
            fazendasRemotas = servidor.Listar(Armazenamento.Fazendas);
            talhoesRemotos = servidor.Listar(Armazenamento.Talhoes);
            novasFazendas = Faltantes(fazendasRemotas, fazendas, f => f.Identidade.Id);
            novosTalhoes = Faltantes(talhoesRemotos, talhoes, t => t.Identidade.Id);
            return novasFazendas.Count + novosTalhoes.Count;
        });

        EstadoEventos = "Processando as mensagens recebidas…";
        (status.QuantidadeMensagensProcess, status.MensagensPorSegundoProcess) = await Etapa(v => status.Processando = v, () =>
        {
            Armazenamento.Gravar(Armazenamento.Fazendas, fazendas.Concat(novasFazendas).ToList());
            Armazenamento.Gravar(Armazenamento.Talhoes, talhoes.Concat(novosTalhoes).ToList());
            return novasFazendas.Count + novosTalhoes.Count;
        });

        EstadoEventos = "Enviando ao servidor…";
        (status.QuantidadeMensagensUpload, status.MensagensPorSegundoUpload) = await Etapa(v => status.Uploading = v, () =>
            Enviar(servidor, Armazenamento.Fazendas, fazendasRemotas, fazendas, f => f.Identidade.Id)
            + Enviar(servidor, Armazenamento.Talhoes, talhoesRemotos, talhoes, t => t.Identidade.Id));
    }

    /// <summary>Runs a step off the UI thread, flagged while it runs; gives its count and rate.</summary>
    private static async Task<(int Quantidade, double PorSegundo)> Etapa(Action<bool> executando, Func<int> trabalho)
    {
        executando(true);
        var relogio = Stopwatch.StartNew();
        var quantidade = await Task.Run(trabalho);
        relogio.Stop();
        executando(false);
        return (quantidade, Math.Round(quantidade / relogio.Elapsed.TotalSeconds, 1));
    }

    private static List<T> Faltantes<T>(Dictionary<string, string> remotos, List<T> locais, Func<T, Guid> id) =>
        remotos
            .ExceptBy(locais.Select(local => id(local).ToString()), documento => documento.Key)
            .Select(documento => JsonSerializer.Deserialize<T>(documento.Value)!)
            .ToList();

    /// <summary>Sends the device's documents that the server, as listed at the download, lacks or holds in another form.</summary>
    private static int Enviar<T>(
        ServidorSincronizacao servidor, string colecao, Dictionary<string, string> remotos, List<T> locais, Func<T, Guid> id)
    {
        var diferentes = locais
            .Select(local => (Id: id(local).ToString(), Json: JsonSerializer.Serialize(local)))
            .Where(local => remotos.GetValueOrDefault(local.Id) != local.Json)
            .ToList();
        foreach (var (documento, json) in diferentes)
            servidor.Gravar(colecao, documento, json);
        return diferentes.Count;
    }
}
