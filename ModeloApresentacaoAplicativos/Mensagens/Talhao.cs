using Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;
using Solribex.Mathematics.Model.GeoMapping;

namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Talhoes.Dados;

public record IdentidadeTalhao(Guid Id);

/// <summary>
/// A talhão (field) of a farm; <see cref="Descricao"/> is shown as its culture. Nome and Descricao
/// are edited in place by the registration screen.
/// </summary>
public record Talhao(
    IdentidadeTalhao Identidade,
    IdentidadeFazenda Fazenda,
    string Nome,
    string Descricao,
    double Hectares,
    GeoPolygon2D[] Contorno)
{
    public string Nome { get; set; } = Nome;

    public string Descricao { get; set; } = Descricao;
}
