// Stand-in for the outside MIDI library (namespace Midi): the small winmm types that the rest of
// the library's WinMm class (src/WinMm.cs, winmm.dll calls, Windows only) is declared with.
internal static partial class WinMm
{
    public enum MmResult : uint
    {
    }

    public enum MidiOpenFlags : uint
    {
        CallbackNull = 0x00000,
        CallbackFunction = 0x30000
    }

    public enum MidiInMessage : uint
    {
    }

    public enum MidiOutMessage : uint
    {
    }

    public enum MidiDeviceTechnology : ushort
    {
    }

    public enum MidiOutSupport : uint
    {
    }
}
