// Stand-in for the maker's UI control library (which can't be had): its KeyboardSimpleNovo numeric keypad, which writes only while told to.
using Avalonia;

namespace Solribex.Apresentacao.Avalonia.Keyboards;

/// <summary>Like KeyboardSimple, but its keys write only while BeginWriting is true; StopWriting() ends it.</summary>
public class KeyboardSimpleNovo : KeyboardBase
{
    public static readonly StyledProperty<bool> BeginWritingProperty = AvaloniaProperty.Register<KeyboardSimpleNovo, bool>(nameof(BeginWriting));
    public bool BeginWriting { get => GetValue(BeginWritingProperty); set => SetValue(BeginWritingProperty, value); }

    public void StopWriting() => BeginWriting = false;

    protected override bool PodeEscrever => BeginWriting;

    protected override void AoConfirmar()
    {
        base.AoConfirmar();
        StopWriting();
    }
}
