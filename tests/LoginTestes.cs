/*
 * Tests the sync step on the login screen. When a server store is set up in the data folder, the
 * device exchanges farms and fields with it before the farm list opens. When the server path
 * cannot be used, the login reports offline and the farm list still opens.
 */
using System.Text.Json;
using Avalonia.Headless.XUnit;
using Solribex.Infraestrutura.Sincronizacao;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login;
using Solribex.Maquina.Apresentacao.ApresentacaoAplicativos.Login.GerenciarFazenda;
using Solribex.Maquina.Apresentacao.ModeloApresentacaoAplicativos;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

namespace Solribex.Maquina.Apresentacao.Testes;

public class LoginTestes
{
    [AvaloniaFact]
    public async Task Sincroniza_com_o_servidor_e_abre_a_lista_de_fazendas()
    {
        var t = new Terminal();
        Fazenda sede = new(new(Guid.NewGuid()), "Sede", 120, []), norte = new(new(Guid.NewGuid()), "Norte", 80, []);
        Talhao talhao = new(new(Guid.NewGuid()), sede.Identidade, "T1", "Soja", 40, []);
        t.Armazenamento.Gravar(Armazenamento.Fazendas, new List<Fazenda> { sede, norte });
        // The server lives over the Terminal's data folder. It is seeded with a field the device
        // lacks and an older Sede under the same id.
        var servidor = ServidorSincronizacao.Configurado(t.Dados);
        servidor.Gravar(Armazenamento.Talhoes, talhao.Identidade.Id.ToString(), JsonSerializer.Serialize(talhao));
        // The server holds the Sede in an older form: the device's one is sent again.
        servidor.Gravar(Armazenamento.Fazendas, sede.Identidade.Id.ToString(), JsonSerializer.Serialize(sede with { Nome = "Antiga" }));

        t.Executar();
        var status = (await t.Tela<ApresentacaoInitialLoginAplicativo>()).ModeloApresentacao.StatusSincronizacao;
        await t.Tela<ApresentacaoGerenciamentoFazenda>();

        // Download and processing each count one message, while upload counts two, matching Sede
        // and Norte. The assertions below show that T1 reached the device and that both device
        // farms ended up on the server.
        Assert.Equal((1, 1, 2), (status.QuantidadeMensagensDownload, status.QuantidadeMensagensProcess, status.QuantidadeMensagensUpload));
        // By the time the farm list appears, every stage has a positive rate and none is still
        // running.
        Assert.All([status.MensagensPorSegundoDownlaod, status.MensagensPorSegundoProcess, status.MensagensPorSegundoUpload], v => Assert.True(v > 0));
        Assert.False(status.Downlaoding || status.Processando || status.Uploading);
        Assert.Equal("T1", Assert.Single(t.Armazenamento.Ler<List<Talhao>>(Armazenamento.Talhoes)!).Nome);
        // The server's Sede must now equal the device's version, replacing the "Antiga" copy, and
        // the server must hold exactly two farms.
        Assert.Equal(JsonSerializer.Serialize(sede), servidor.Listar(Armazenamento.Fazendas)[sede.Identidade.Id.ToString()]);
        Assert.Equal(2, servidor.Listar(Armazenamento.Fazendas).Count);
    }

    [AvaloniaFact]
    public async Task Sem_servidor_o_dispositivo_trabalha_offline()
    {
        var t = new Terminal();
        // A plain file is created in the data folder and the server path is placed under it. That
        // path cannot be a directory, so the server setup fails.
        var arquivo = Path.Combine(t.Dados, "arquivo");
        File.WriteAllText(arquivo, "");
        Environment.SetEnvironmentVariable("SOLRIBEX_SERVIDOR", Path.Combine(arquivo, "servidor"));

        t.Executar();
        var login = (await t.Tela<ApresentacaoInitialLoginAplicativo>()).ModeloApresentacao;

        // Even without a server, the login screen's event state reports offline and the flow still
        // reaches the farm list.
        Assert.Contains("offline", login.EstadoEventos);
        await t.Tela<ApresentacaoGerenciamentoFazenda>();
    }
}
