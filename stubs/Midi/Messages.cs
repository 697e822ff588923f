// Stand-in for the outside MIDI library (namespace Midi): the messages that a Clock schedules.
// Each message carries its time in clock beats; SendNow hands it to its output device at once.
namespace Midi
{
    public abstract class Message
    {
        protected Message(float time)
        {
            Time = time;
        }

        public float Time { get; private set; }

        public abstract void SendNow();
    }

    /// <summary>Sends the note on now and schedules its note off on the clock, duration beats later.</summary>
    public class NoteOnOffMessage : Message
    {
        private readonly OutputDevice device;
        private readonly Channel channel;
        private readonly Pitch pitch;
        private readonly int velocity;
        private readonly Clock clock;
        private readonly float duration;

        public NoteOnOffMessage(OutputDevice device, Channel channel, Pitch pitch, int velocity, float time, Clock clock, float duration)
            : base(time)
        {
            this.device = device;
            this.channel = channel;
            this.pitch = pitch;
            this.velocity = velocity;
            this.clock = clock;
            this.duration = duration;
        }

        public override void SendNow()
        {
            device.SendNoteOn(channel, pitch, velocity);
            clock.Schedule(new NoteOffMessage(device, channel, pitch, velocity, Time + duration));
        }
    }

    internal class NoteOffMessage : Message
    {
        private readonly OutputDevice device;
        private readonly Channel channel;
        private readonly Pitch pitch;
        private readonly int velocity;

        public NoteOffMessage(OutputDevice device, Channel channel, Pitch pitch, int velocity, float time)
            : base(time)
        {
            this.device = device;
            this.channel = channel;
            this.pitch = pitch;
            this.velocity = velocity;
        }

        public override void SendNow()
        {
            device.SendNoteOff(channel, pitch, velocity);
        }
    }

    public class ControlChangeMessage : Message
    {
        private readonly OutputDevice device;
        private readonly Channel channel;
        private readonly Control control;
        private readonly int value;

        public ControlChangeMessage(OutputDevice device, Channel channel, Control control, int value, float time)
            : base(time)
        {
            this.device = device;
            this.channel = channel;
            this.control = control;
            this.value = value;
        }

        public override void SendNow()
        {
            device.SendControlChange(channel, control, value);
        }
    }

    public class ProgramChangeMessage : Message
    {
        private readonly OutputDevice device;
        private readonly Channel channel;
        private readonly Instrument instrument;

        public ProgramChangeMessage(OutputDevice device, Channel channel, Instrument instrument, float time)
            : base(time)
        {
            this.device = device;
            this.channel = channel;
            this.instrument = instrument;
        }

        public override void SendNow()
        {
            device.SendProgramChange(channel, instrument);
        }
    }

    public class PercussionMessage : Message
    {
        private readonly OutputDevice device;
        private readonly Percussion percussion;
        private readonly int velocity;

        public PercussionMessage(OutputDevice device, Percussion percussion, int velocity, float time)
            : base(time)
        {
            this.device = device;
            this.percussion = percussion;
            this.velocity = velocity;
        }

        public override void SendNow()
        {
            device.SendPercussion(percussion, velocity);
        }
    }

    /// <summary>Calls back into the program at its time, on the clock's thread.</summary>
    public class CallbackMessage : Message
    {
        public delegate void CallbackType(float time);

        private readonly CallbackType callback;

        public CallbackMessage(CallbackType callback, float time)
            : base(time)
        {
            this.callback = callback;
        }

        public override void SendNow()
        {
            callback(Time);
        }
    }
}
