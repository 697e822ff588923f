// Stand-in for the outside MIDI library (namespace Midi): the scheduling clock. Time runs in beats
// at the given tempo while the clock is running; scheduled messages wait in the project's
// MidiMessageQueue and are sent in time order, on the clock's own thread, once their time is due.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Midi
{
    public class Clock
    {
        private readonly float beatsPerMinute;
        private readonly object sync = new object();
        private readonly MidiMessageQueue queue = new MidiMessageQueue();
        private readonly Stopwatch stopwatch = new Stopwatch();
        private bool running;

        public Clock(float beatsPerMinute)
        {
            this.beatsPerMinute = beatsPerMinute;
        }

        public bool IsRunning
        {
            get { lock (sync) { return running; } }
        }

        /// <summary>Beats elapsed while the clock was running.</summary>
        public float Time
        {
            get { return (float)(stopwatch.Elapsed.TotalMinutes * beatsPerMinute); }
        }

        public void Schedule(Message message)
        {
            lock (sync)
            {
                queue.Enqueue(message);
                Monitor.PulseAll(sync);
            }
        }

        public void Start()
        {
            lock (sync)
            {
                if (running) return;
                running = true;
                stopwatch.Start();
            }
            new Thread(Run) { IsBackground = true, Name = "Midi.Clock" }.Start();
        }

        public void Stop()
        {
            lock (sync)
            {
                running = false;
                stopwatch.Stop();
                Monitor.PulseAll(sync);
            }
        }

        private void Run()
        {
            while (true)
            {
                List<Message> due;
                lock (sync)
                {
                    while (running && (queue.IsEmpty() || queue.GetEarliestTime() > Time))
                    {
                        if (queue.IsEmpty())
                        {
                            Monitor.Wait(sync);
                        }
                        else
                        {
                            double waitMs = (queue.GetEarliestTime() - Time) * 60000.0 / beatsPerMinute;
                            Monitor.Wait(sync, TimeSpan.FromMilliseconds(Math.Max(1.0, waitMs)));
                        }
                    }
                    if (!running) return;
                    due = queue.Dequeue();
                }
                // Sent outside the lock, so a message (a note's off, a callback) can schedule more.
                foreach (Message message in due)
                {
                    message.SendNow();
                }
            }
        }
    }
}
