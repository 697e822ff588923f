// Stand-in for the outside MIDI library's output device (namespace Midi). There is no MIDI
// hardware here: the one installed device keeps each message it is sent, in order, and writes one
// line per message to standard output.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Midi
{
    public class OutputDevice
    {
        private static readonly ReadOnlyCollection<OutputDevice> installedDevices =
            new ReadOnlyCollection<OutputDevice>(new[] { new OutputDevice() });

        private readonly List<string> sentMessages = new List<string>();

        private OutputDevice()
        {
        }

        public static ReadOnlyCollection<OutputDevice> InstalledDevices
        {
            get { return installedDevices; }
        }

        public bool IsOpen { get; private set; }

        /// <summary>The messages sent so far, in the order they were sent.</summary>
        public IList<string> SentMessages
        {
            get { lock (sentMessages) { return sentMessages.ToArray(); } }
        }

        public void Open()
        {
            if (IsOpen) throw new InvalidOperationException("device already open");
            IsOpen = true;
        }

        public void SendNoteOn(Channel channel, Pitch pitch, int velocity)
        {
            Send(string.Format("NoteOn {0} {1} {2}", channel, (int)pitch, velocity));
        }

        public void SendNoteOff(Channel channel, Pitch pitch, int velocity)
        {
            Send(string.Format("NoteOff {0} {1} {2}", channel, (int)pitch, velocity));
        }

        public void SendControlChange(Channel channel, Control control, int value)
        {
            Send(string.Format("ControlChange {0} {1} {2}", channel, control, value));
        }

        public void SendProgramChange(Channel channel, Instrument instrument)
        {
            Send(string.Format("ProgramChange {0} {1}", channel, instrument));
        }

        /// <summary>Percussion sounds are notes on channel 10.</summary>
        public void SendPercussion(Percussion percussion, int velocity)
        {
            Send(string.Format("NoteOn {0} {1} {2}", Channel.Channel10, (int)percussion, velocity));
        }

        private void Send(string message)
        {
            if (!IsOpen) throw new InvalidOperationException("device not open");
            lock (sentMessages)
            {
                sentMessages.Add(message);
            }
            Console.WriteLine(message);
        }
    }
}
