// Stand-in for the maker's UI control library (which can't be had): its KeyboardSimple numeric keypad.
namespace Solribex.Apresentacao.Avalonia.Keyboards;

/// <summary>Writes into the last tapped TextBlock of its screen whenever a key is pressed.</summary>
public class KeyboardSimple : KeyboardBase
{
}
