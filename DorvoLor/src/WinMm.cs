/*
 * Declares the winmm.dll MIDI input and output functions, along with the structs and callbacks
 * they marshal. It also wraps the calls that need a buffer size or a callback flag. The wrappers
 * take struct sizes from Marshal.SizeOf and error-text sizes from the StringBuilder's capacity.
 * They choose CallbackFunction only when a delegate is passed. Handles are plain IntPtr wrappers,
 * so stopping, resetting and closing devices are left to callers through the public functions.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

internal static partial class WinMm {
  /// <summary>
  /// Valid device IDs for the caps and open calls run from zero to one less than this count.
  /// </summary>
  [DllImport("winmm.dll", EntryPoint = "midiOutGetNumDevs", SetLastError = true)]
  public static extern uint midiOutGetNumDevs();

  /// <summary>
  /// Resetting an output turns off sounding notes before the device is closed.
  /// </summary>
  [DllImport("winmm.dll", EntryPoint = "midiOutReset", SetLastError = true)]
  public static extern MmResult midiOutReset(OutputHandle handle);

  [DllImport("winmm.dll", EntryPoint = "midiOutClose", SetLastError = true)]
  public static extern MmResult midiOutClose(OutputHandle handle);

  [DllImport("winmm.dll", EntryPoint = "midiOutShortMsg", SetLastError = true)]
  public static extern MmResult midiOutShortMsg(OutputHandle handle, uint message);

  [DllImport("winmm.dll", EntryPoint = "midiInGetNumDevs", SetLastError = true)]
  public static extern uint midiInGetNumDevs();

  /// <summary>
  /// Input messages reach the callback only between midiInStart and midiInStop.
  /// </summary>
  [DllImport("winmm.dll", EntryPoint = "midiInStart", SetLastError = true)]
  public static extern MmResult midiInStart(InputHandle handle);

  [DllImport("winmm.dll", EntryPoint = "midiInStop", SetLastError = true)]
  public static extern MmResult midiInStop(InputHandle handle);

  [DllImport("winmm.dll", EntryPoint = "midiInReset", SetLastError = true)]
  public static extern MmResult midiInReset(InputHandle handle);

  [DllImport("winmm.dll", EntryPoint = "midiInClose", SetLastError = true)]
  public static extern MmResult midiInClose(InputHandle handle);

  /// <summary>
  /// The size argument tells winmm how much of the struct to fill; the wrappers below pass the
  /// marshalled size.
  /// </summary>
  [DllImport("winmm.dll", EntryPoint = "midiOutGetDevCaps", SetLastError = true)]
  private static extern MmResult midiOutGetDevCaps(UIntPtr deviceId, out OutputDeviceCaps caps, uint capsSize);

  [DllImport("winmm.dll", EntryPoint = "midiOutOpen", SetLastError = true)]
  private static extern MmResult midiOutOpen(out OutputHandle handle, UIntPtr deviceId, MidiOutCallback callback, UIntPtr callbackInstance, MidiOpenFlags flags);

  [DllImport("winmm.dll", EntryPoint = "midiOutGetErrorText", SetLastError = true)]
  private static extern MmResult midiOutGetErrorText(MmResult error, StringBuilder text, uint textSize);

  [DllImport("winmm.dll", EntryPoint = "midiInGetDevCaps", SetLastError = true)]
  private static extern MmResult midiInGetDevCaps(UIntPtr deviceId, out InputDeviceCaps caps, uint capsSize);

  [DllImport("winmm.dll", EntryPoint = "midiInOpen", SetLastError = true)]
  private static extern MmResult midiInOpen(out InputHandle handle, UIntPtr deviceId, MidiInCallback callback, UIntPtr callbackInstance, MidiOpenFlags flags);

  [DllImport("winmm.dll", EntryPoint = "midiInGetErrorText", SetLastError = true)]
  private static extern MmResult midiInGetErrorText(MmResult error, StringBuilder text, uint textSize);

  public static MmResult GetOutputDevCaps(UIntPtr deviceId, out OutputDeviceCaps caps) {
    return midiOutGetDevCaps(deviceId, out caps, (uint)Marshal.SizeOf(typeof(OutputDeviceCaps)));
  }

  /// <summary>
  /// A null callback opens with CallbackNull. Otherwise winmm calls the delegate, so the caller
  /// must keep it referenced until the device is closed, or the garbage collector may free it.
  /// </summary>
  public static MmResult OpenOutput(out OutputHandle handle, UIntPtr deviceId, MidiOutCallback callback, UIntPtr callbackInstance) {
    return midiOutOpen(out handle, deviceId, callback, callbackInstance,
      callback == null ? MidiOpenFlags.CallbackNull : MidiOpenFlags.CallbackFunction);
  }

  public static MmResult GetOutputErrorText(MmResult error, StringBuilder text) {
    // winmm writes at most Capacity characters, so set the StringBuilder's capacity before
    // calling.
    return midiOutGetErrorText(error, text, (uint)text.Capacity);
  }

  public static MmResult GetInputDevCaps(UIntPtr deviceId, out InputDeviceCaps caps) {
    return midiInGetDevCaps(deviceId, out caps, (uint)Marshal.SizeOf(typeof(InputDeviceCaps)));
  }

  public static MmResult OpenInput(out InputHandle handle, UIntPtr deviceId, MidiInCallback callback, UIntPtr callbackInstance) {
    return midiInOpen(out handle, deviceId, callback, callbackInstance,
      callback == null ? MidiOpenFlags.CallbackNull : MidiOpenFlags.CallbackFunction);
  }

  public static MmResult GetInputErrorText(MmResult error, StringBuilder text) {
    return midiInGetErrorText(error, text, (uint)text.Capacity);
  }

  /// <summary>
  /// param1 and param2 carry message-specific data as pointer-sized values.
  /// </summary>
  public delegate void MidiInCallback(InputHandle handle, MidiInMessage message, UIntPtr instance, UIntPtr param1, UIntPtr param2);

  /// <summary>
  /// Field order and types must mirror MIDIINCAPS so that Marshal.SizeOf matches the native size.
  /// </summary>
  public struct InputDeviceCaps {
    public ushort ManufacturerId;
    public ushort ProductId;
    public uint DriverVersion;
    /// <summary>
    /// A 32-character fixed array, matching the product-name field of the native caps struct.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string ProductName;
    public uint Support;
  }

  public delegate void MidiOutCallback(OutputHandle handle, MidiOutMessage message, UIntPtr instance, UIntPtr param1, UIntPtr param2);

  /// <summary>
  /// Field order and types must mirror MIDIOUTCAPS so that Marshal.SizeOf matches the native size.
  /// </summary>
  public struct OutputDeviceCaps {
    public ushort ManufacturerId;
    public ushort ProductId;
    public uint DriverVersion;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
    public string ProductName;
    public MidiDeviceTechnology Technology;
    public ushort VoiceCount;
    public ushort NoteCount;
    public ushort ChannelMask;
    public MidiOutSupport Support;
  }

  /// <summary>
  /// Separate handle structs keep input and output handles from being passed to the wrong
  /// functions.
  /// </summary>
  public struct InputHandle {
    public IntPtr Value;
  }

  public struct OutputHandle {
    public IntPtr Value;
  }
}
