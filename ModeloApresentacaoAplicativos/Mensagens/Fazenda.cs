using Solribex.Mathematics.Model.GeoMapping;

namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Fazendas.Dados;

public record IdentidadeFazenda(Guid Id);

/// <summary>A farm; its contour is one outline per ring of the shapefile it was loaded from.</summary>
public record Fazenda(IdentidadeFazenda Identidade, string Nome, double Hectares, GeoPolygon2D[] Contorno);
