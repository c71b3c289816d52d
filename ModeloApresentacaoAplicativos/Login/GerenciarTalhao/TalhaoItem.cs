using Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoLogin.GerenciarTalhao;

/// <summary>A row of the talhão list: its farm's name, its name, culture and size.</summary>
public record TalhaoItem(IdentidadeTalhao Identidade, string Fazenda, string Nome, string Cultura, string Tamanho);
