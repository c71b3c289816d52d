/*
 * Identity records that each wrap a Guid and compare by value; they serve as screen inputs and
 * outputs.
 */
namespace Solribex.Maquina.Mensagens.ModuloCapacidade.Aplicativos.Dados
{
    public record IdentidadeAplicativo(Guid Id);
}

namespace Solribex.Maquina.Mensagens.ModuloControlador.TiposControlador.Dados
{
    public record IdentidadeTipoControlador(Guid Id);
}

namespace Solribex.Dominio.Mensagens.ModuloOperacao
{
    public record IdentidadeSessaoDoDispositivo(Guid Id);
}
