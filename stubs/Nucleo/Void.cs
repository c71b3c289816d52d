// Stand-in for the maker's core library (not to be had): the "no input / no output" type argument.
namespace Solribex;

/// <summary>
/// Type argument of a screen that takes no input or gives no output; it has no values, so such a
/// screen is given and gives back <c>null</c>.
/// </summary>
public sealed class Void
{
    private Void()
    {
    }
}
