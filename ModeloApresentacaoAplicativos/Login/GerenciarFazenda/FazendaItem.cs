using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;

namespace Solribex.Maquina.Apresentacao.ModeloApresentacaoLogin.GerenciarFazenda;

/// <summary>A row of the farm list.</summary>
public record FazendaItem(IdentidadeFazenda Identidade, string Nome, string Ha);
