// Stand-in for the maker's UI control library (not to be had): the screen base class of its preview
// namespace.
using Avalonia.Controls;

namespace Solribex.Apresentacao.Avalonia.Preview;

/// <summary>A screen whose presentation model is a <typeparamref name="TModelo"/>.</summary>
public interface IApresentacao<out TModelo>
{
    TModelo ModeloApresentacao { get; }
}

/// <summary>
/// A screen that takes a <typeparamref name="TEntrada"/> and gives a <typeparamref name="TSaida"/>:
/// it creates its model and makes it the DataContext.
/// </summary>
public class UserControl<TModelo, TEntrada, TSaida> : UserControl, IApresentacao<TModelo>
    where TModelo : class, new()
{
    public UserControl()
    {
        ModeloApresentacao = new TModelo();
        DataContext = ModeloApresentacao;
    }

    public TModelo ModeloApresentacao { get; }
}
