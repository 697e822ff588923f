/*
 * Turns market events into short MIDI phrases and keeps a price grid scrolled to a given price.
 * ScheduleEventTune queues one fixed phrase per event type on clock. ScheduleTune queues rising,
 * falling or walking phrases on Scheduler, transposed from basePitch. ProcessPendingTunes drains
 * the phrase types waiting in depthEvents by calling ScheduleTune; each of those tunes ends with a
 * CallbackMessage whose handler, CallbackHandlerClock2, returns to the UI thread and runs
 * ProcessPendingTunes again, so the queue plays out as a chain until it is empty and
 * callbackScheduled is cleared. The bell event tune ends the same way, through
 * CallbackHandlerClock1 and ResetPitchState.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Midi;

namespace DorvoLor.Lib {
    public partial class MainForm : Form {

        /// <summary>
        /// Event tune types, passed to ScheduleEventTune. Their values overlap the solo types
        /// below, so what a number means depends on which method receives it.
        /// </summary>
        const int SND_TYPE_BELL_MAX_PRICE_CHANGE = 1;
        const int SND_TYPE_DOGS_MAX_PRICE_CHANGE = 2;
        const int SND_TYPE_WALKING_DOWN_MAX_PRICE_CHANGE = 3;
        const int SND_TYPE_REPORT_NEW_MAX_PRICE = 4;
        const int SND_TYPE_REPORT_PRICE_IN_TOP_TEN = 5;
        const int SND_TYPE_BELL_REPEAT = 6;
        const int SND_TYPE_WALKING_DOWN_SECONDARY = 7;

        /// <summary>
        /// Solo tune types, compared against the entries of depthEvents by ProcessPendingTunes and
        /// passed to ScheduleTune. That method also accepts SND_TYPE_WALKING_DOWN_MAX_PRICE_CHANGE
        /// (3) from the group above as its neutral tune.
        /// </summary>
        const int SND_TYPE_SOLO_UP_IN_STRICT_ARPWISE = 1;
        const int SND_TYPE_SOLO_DOWN_IN_STRICT_CLASTERWISE = 2;

        /// <summary> 
        /// Schedules the MIDI events of an event tune.
        /// </summary>
        public void ScheduleEventTune(int type) {
            try {
                // Returns silently when the MIDI output device is closed or when callbackFired is
                // false. Nothing is logged in either case.
                if (!SoundOutputDevice.Instance.MidiOutputDevice.IsOpen) return;
                if (!callbackFired) return;
                // The clock is started before its Time is read, so the offsets below count from a
                // running clock. This happens even when type matches no case and nothing is
                // scheduled.
                if (!clock.IsRunning) clock.Start();

                // Fixed reference pitch for the walking figures and the report tune. With 60 and
                // interval 3, the walking figure plays 57, 60, 63, 60, 57.
                var noteMiniorD = 60;
                // Every offset in a case is added to this one snapshot, so the phrase keeps its
                // spacing however long the scheduling calls take.
                var time = clock.Time;
                switch (type) {
                    case SND_TYPE_BELL_MAX_PRICE_CHANGE: {
                            // Values up to 127 fit the MIDI program range 0–127 and are played as
                            // a melodic instrument on primaryChannel. Larger values take the
                            // percussion branch.
                            if (instrument <= 127)
                            {

                            // Switches primaryChannel to instrument at +20, before the first
                            // strike at +30. The program change at +120 restores primaryProgram so
                            // later tunes on that channel keep their usual sound.
                            clock.Schedule(new ProgramChangeMessage(outputDevice,
primaryChannel,
(Instrument)instrument, time + 20));
                            clock.Schedule(new NoteOnOffMessage(outputDevice,
primaryChannel, Pitch.C4, MaxSoundVol, time + 30, clock, eventGroup));
                            clock.Schedule(new NoteOnOffMessage(outputDevice,
primaryChannel, Pitch.C4, MaxSoundVol, time + 60, clock, eventGroup));
                            // The sustain pedal is held from +80 to +150, so the third strike at
                            // +90 keeps ringing across the program restore at +120.
                            clock.Schedule(new ControlChangeMessage(outputDevice, primaryChannel,
Midi.Control.SustainPedal,
127, time + 80));
                            clock.Schedule(new NoteOnOffMessage(outputDevice,
primaryChannel, Pitch.C4, MaxSoundVol, time + 90, clock, eventGroup));
                            clock.Schedule(new ProgramChangeMessage(outputDevice,
primaryChannel,
(Instrument)primaryProgram, time + 120));
                            clock.Schedule(new ControlChangeMessage(outputDevice, primaryChannel,
Midi.Control.SustainPedal,
0, time + 150));
                            // At +200, after the pedal is released, CallbackHandlerClock1 runs
                            // ResetPitchState on the UI thread.
                            clock.Schedule(new CallbackMessage(CallbackHandlerClock1, time + 200));
}
                            else {
                            // Values above 127 are mapped into Percussion by subtracting 93; for
                            // example, 128 becomes 35. Percussion messages take no channel
                            // argument, so the program of primaryChannel is not changed and
                            // nothing has to be restored.
                            int metronomeInstrument = instrument - 93;
                                clock.Schedule(new PercussionMessage(outputDevice,
                                    (Percussion)metronomeInstrument, highVolume, time + 30));
                                clock.Schedule(new PercussionMessage(outputDevice,
                                    (Percussion)metronomeInstrument, highVolume, time + 60));
                                clock.Schedule(new PercussionMessage(outputDevice,
                                    (Percussion)metronomeInstrument, highVolume, time + 90));
                                    // Uses the same +200 callback as the melodic branch, so both
                                    // variants of the bell end with ResetPitchState.
                                    clock.Schedule(new CallbackMessage(CallbackHandlerClock1, time + 200));
                                }                            
                        }
                        break;

                    // Pans both channels hard right (127) and plays chordRoot on primary at +10
                    // and on secondary at +20. It then pans both hard left (0) at +30, plays
                    // lowerNoteLimit the same way, and returns both channels to 63 at +50. No
                    // callback is scheduled.
                    case SND_TYPE_DOGS_MAX_PRICE_CHANGE:
                        clock.Schedule(new ControlChangeMessage(outputDevice, primaryChannel,
                                                                           Midi.Control.Pan, 127, time));
                        clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                           Midi.Control.Pan, 127, time));
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                       primaryChannel, ClampToPitch(chordRoot),
                                                                       highVolume, time + 10,
                                                                       clock, noteTag));
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                       secondaryChannel, ClampToPitch(chordRoot),
                                                                       highVolume, time + 20,
                                                                       clock, noteTag));
                        clock.Schedule(new ControlChangeMessage(outputDevice, primaryChannel,
                                                                           Midi.Control.Pan, 0, time + 30));
                        clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                           Midi.Control.Pan, 0, time + 30));
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                       primaryChannel, ClampToPitch(lowerNoteLimit),
                                                                       highVolume, time + 30,
                                                                       clock, noteTag));
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                       secondaryChannel, ClampToPitch(lowerNoteLimit),
                                                                       highVolume, time + 40,
                                                                       clock, noteTag));
                        clock.Schedule(new ControlChangeMessage(outputDevice, primaryChannel,
                                                                           Midi.Control.Pan, 63, time + 50));
                        clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                           Midi.Control.Pan, 63, time + 50));

                        break;

                    // Walking figure on primaryChannel: from noteMiniorD 60 and interval 3 it
                    // plays 57, 60, 63, 60, 57 at +10 through +50. Pan messages between the notes
                    // move the sound across the stereo field, and the last one, at +60, sets 63.
                    case SND_TYPE_WALKING_DOWN_MAX_PRICE_CHANGE:

                        {
                            // This local is scoped to the braces. Case
                            // SND_TYPE_REPORT_NEW_MAX_PRICE, which has no braces, therefore reads
                            // the class member named interval instead.
                            int interval = 3;

                            clock.Schedule(new ControlChangeMessage(outputDevice,
                                                                               primaryChannel,
                                                                               Midi.Control.Pan, 0, time));
                            clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           primaryChannel,
                                                                           ClampToPitch(noteMiniorD - interval),
                                                                           highVolume,
                                                                           time + 10, clock, noteTag));

                            clock.Schedule(new ControlChangeMessage(outputDevice,
                                                                       primaryChannel,
                                                                       Midi.Control.Pan, 63,
                                                                       time + 30));
                            clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           primaryChannel,
                                                                           ClampToPitch(noteMiniorD),
                                                                           highVolume,
                                                                           time + 20, clock, noteTag));

                            clock.Schedule(new ControlChangeMessage(outputDevice,
                                                                       primaryChannel,
                                                                       Midi.Control.Pan, 127,
                                                                       time + 30));

                            clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           primaryChannel,
                                                                           ClampToPitch(noteMiniorD + interval),
                                                                           highVolume,
                                                                           time + 30, clock, noteTag));


                            clock.Schedule(new ControlChangeMessage(outputDevice,
                                                                               primaryChannel,
                                                                               Midi.Control.Pan, 63,
                                                                               time + 40));

                            clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           primaryChannel,
                                                                           ClampToPitch(noteMiniorD),
                                                                           highVolume,
                                                                           time + 40, clock, noteTag));

                            clock.Schedule(new ControlChangeMessage(outputDevice,
                                                                       primaryChannel,
                                                                       Midi.Control.Pan, 0,
                                                                       time + 60));
                            clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           primaryChannel,
                                                                           ClampToPitch(noteMiniorD - interval),
                                                                           highVolume,
                                                                           time + 50, clock, noteTag));
                            clock.Schedule(new ControlChangeMessage(outputDevice,
                                                                       primaryChannel,
                                                                       Midi.Control.Pan, 63,
                                                                       time + 60));
                        }

                        break;
                    
                    // Plays C4 and then a second pitch on primaryChannel at +10 and +30, then the
                    // same pair on secondaryChannel at +70 and +90. There are no pan or program
                    // changes, so each channel plays at whatever pan it currently has.
                    case SND_TYPE_REPORT_NEW_MAX_PRICE:
                        
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                        primaryChannel, Pitch.C4, highVolume, time + 10, clock, noteTag));
                        // No local interval is in scope here, so this reads the class member and
                        // truncates it with the int cast. For example, a member value of 3.6 gives
                        // 60 + 3 = 63.
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                        primaryChannel, ClampToPitch(noteMiniorD + (int)interval), highVolume, time + 30, clock, noteTag));
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                        secondaryChannel, Pitch.C4, highVolume, time + 70, clock, noteTag));
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                        secondaryChannel, ClampToPitch(noteMiniorD + (int)interval), highVolume, time + 90, clock, noteTag));
                        break;

                    // Pans both channels hard left and plays C4 on primary at +10 and on secondary
                    // at +30. It then pans both hard right at +50, repeats the pair at +70 and
                    // +90, and sets both pans to 63 at +110.
                    case SND_TYPE_REPORT_PRICE_IN_TOP_TEN:

                        clock.Schedule(new ControlChangeMessage(outputDevice, primaryChannel,
                                                                           Midi.Control.Pan,
                                                                           0, time));
                        clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                           Midi.Control.Pan,
                                                                           0, time));
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                       primaryChannel, Pitch.C4,
                                                                       highVolume, time + 10,
                                                                       clock, noteTag));
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                       secondaryChannel, Pitch.C4,
                                                                       highVolume, time + 30,
                                                                       clock, noteTag));
                        clock.Schedule(new ControlChangeMessage(outputDevice, primaryChannel,
                                                                           Midi.Control.Pan,
                                                                           127, time + 50));
                        clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                           Midi.Control.Pan,
                                                                           127, time + 50));
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                       primaryChannel, Pitch.C4,
                                                                       highVolume, time + 70,
                                                                       clock, noteTag));
                        clock.Schedule(new NoteOnOffMessage(outputDevice,
                                                                       secondaryChannel, Pitch.C4,
                                                                       highVolume, time + 90,
                                                                       clock, noteTag));
                        clock.Schedule(new ControlChangeMessage(outputDevice, primaryChannel,
                                                                           Midi.Control.Pan, 63, time + 110));
                        clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                           Midi.Control.Pan, 63, time + 110));
                        break;

                    case SND_TYPE_BELL_REPEAT:
                        // Four strikes at 0, 40, 50 and 80, played at highVolume rather than
                        // MaxSoundVol. There is no sustain and no callback, so this case never
                        // triggers ResetPitchState.
                        if (instrument <= 127) {
                            // The program change and the first strike share the same timestamp.
                            // The restore to primaryProgram at +100 comes after the last strike at
                            // +80.
                            clock.Schedule(new ProgramChangeMessage(outputDevice, primaryChannel,
                                                                    (Instrument)instrument, time));
                            clock.Schedule(new NoteOnOffMessage(outputDevice, primaryChannel, Pitch.C4,
                                                                highVolume, time, clock, eventGroup));
                            clock.Schedule(new NoteOnOffMessage(outputDevice, primaryChannel, Pitch.C4,
                                                                highVolume, time + 40, clock, eventGroup));
                            clock.Schedule(new NoteOnOffMessage(outputDevice, primaryChannel, Pitch.C4,
                                                                highVolume, time + 50, clock, eventGroup));
                            clock.Schedule(new NoteOnOffMessage(outputDevice, primaryChannel, Pitch.C4,
                                                                highVolume, time + 80, clock, eventGroup));
                            clock.Schedule(new ProgramChangeMessage(outputDevice, primaryChannel,
                                                                    (Instrument)primaryProgram, time + 100));
                        } else {
                            // Same mapping as the bell: for example, 130 becomes 37.
                            int metronomeInstrument = instrument - 93;
                            clock.Schedule(new PercussionMessage(outputDevice,
                                (Percussion)metronomeInstrument, highVolume, time));
                            clock.Schedule(new PercussionMessage(outputDevice,
                                (Percussion)metronomeInstrument, highVolume, time + 40));
                            clock.Schedule(new PercussionMessage(outputDevice,
                                (Percussion)metronomeInstrument, highVolume, time + 50));
                            clock.Schedule(new PercussionMessage(outputDevice,
                                (Percussion)metronomeInstrument, highVolume, time + 80));
                        }
                        break;

                    // Same walking figure as SND_TYPE_WALKING_DOWN_MAX_PRICE_CHANGE, but on
                    // secondaryChannel, so the pan of primaryChannel is left as it was.
                    case SND_TYPE_WALKING_DOWN_SECONDARY:
                        {
                            int interval = 3;

                            clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                    Midi.Control.Pan, 0, time));
                            clock.Schedule(new NoteOnOffMessage(outputDevice, secondaryChannel,
                                                                ClampToPitch(noteMiniorD - interval),
                                                                highVolume, time + 10, clock, noteTag));
                            clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                    Midi.Control.Pan, 63, time + 30));
                            clock.Schedule(new NoteOnOffMessage(outputDevice, secondaryChannel,
                                                                ClampToPitch(noteMiniorD),
                                                                highVolume, time + 20, clock, noteTag));
                            clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                    Midi.Control.Pan, 127, time + 30));
                            clock.Schedule(new NoteOnOffMessage(outputDevice, secondaryChannel,
                                                                ClampToPitch(noteMiniorD + interval),
                                                                highVolume, time + 30, clock, noteTag));
                            clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                    Midi.Control.Pan, 63, time + 40));
                            clock.Schedule(new NoteOnOffMessage(outputDevice, secondaryChannel,
                                                                ClampToPitch(noteMiniorD),
                                                                highVolume, time + 40, clock, noteTag));
                            clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                    Midi.Control.Pan, 0, time + 60));
                            clock.Schedule(new NoteOnOffMessage(outputDevice, secondaryChannel,
                                                                ClampToPitch(noteMiniorD - interval),
                                                                highVolume, time + 50, clock, noteTag));
                            clock.Schedule(new ControlChangeMessage(outputDevice, secondaryChannel,
                                                                    Midi.Control.Pan, 63, time + 60));
                        }
                        break;
                    }
            } catch (Exception ex) {
                // Nothing here removes messages that were already handed to clock before the
                // exception.
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }


        /// <summary> 
        /// Schedules the MIDI events of a price movement tune.
        /// </summary>
        public void ScheduleTune(int type, float time = 0, bool tuneSeq = false) {
            // Defaults. The walking case never assigns panLevel, so its second pan message uses
            // this 63.
            int interval = 0;
            // Every phrase is built from this base pitch; the examples below assume 60.
            var note = (int)basePitch;
            int panLevel = 63;

            // This check sits outside the try, and it returns without logging when the device is
            // closed.
            if (!SoundOutputDevice.Instance.MidiOutputDevice.IsOpen) return;

            // A time of 0 means "now", so a caller cannot request an absolute time of exactly 0.
            // ProcessPendingTunes always passes Scheduler.Time explicitly.
            if (time == 0) time = Scheduler.Time;

            try {
                switch (type) {
                        case SND_TYPE_SOLO_UP_IN_STRICT_ARPWISE:
                            // panMode 1 gives hard left (0), 2 gives hard right (127) and 3 gives
                            // 63. Any other value falls back to 127.
                            switch (panMode) {
                                case 1:
                                panLevel = 0;
                                    break;
                                case 2:
                                    panLevel = 127;
                                    break;
                                case 3:
                                    panLevel = 63;
                                    break;
                                default:
                                    panLevel = 127;
                                    break;
                            }
                            // The pedal goes down at time and is released at +40, together with
                            // the pan reset to 63. The three notes at +10, +20 and +30 therefore
                            // blend.
                            Scheduler.Schedule(
                                new ControlChangeMessage(outputDevice, secondaryChannel, Midi.Control.SustainPedal, 127, time));
                            Scheduler.Schedule(
                                new ControlChangeMessage(outputDevice, secondaryChannel, Midi.Control.Pan, panLevel, time));


                            // In a reversal, the phrase rises in steps of 3 toward the base: for
                            // 60 it plays 51, 54, 57. This starts where a preceding falling phrase
                            // (57, 54, 51) ended.
                            if (tuneSeq) {
                            interval = 3;
                                Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                               secondaryChannel,
                                                                               ClampToPitch(note - interval - interval - interval),
                                                                               highVolume, time + 10, Scheduler, noteTag));
                                Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           secondaryChannel,
                                                                           ClampToPitch(note - interval - interval),
                                                                           highVolume, time + 20, Scheduler, noteTag));
                                Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                               secondaryChannel,
                                                                               ClampToPitch(note - interval),
                                                                               highVolume, time + 30, Scheduler, noteTag));
                            } else {
                            // Otherwise the phrase climbs in steps of 4 above the base: 64, 68,
                            // 72.
                            interval = 4;
                                Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                               secondaryChannel,
                                                                               ClampToPitch(note + interval),
                                                                               highVolume, time + 10, Scheduler, noteTag));
                                Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                               secondaryChannel,
                                                                               ClampToPitch(note + interval + interval),
                                                                               highVolume, time + 20, Scheduler, noteTag));
                                Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                               secondaryChannel,
                                                                               ClampToPitch(note + interval + interval + interval),
                                                                               highVolume, time + 30, Scheduler, noteTag));
                            }
                            Scheduler.Schedule(
                                    new ControlChangeMessage(outputDevice, secondaryChannel, Midi.Control.SustainPedal, 0,
                                                             time + 40));
                            Scheduler.Schedule(
                                new ControlChangeMessage(outputDevice, secondaryChannel, Midi.Control.Pan, 63, time + 40));

                        // At +50, after the pedal release, CallbackHandlerClock2 runs
                        // ProcessPendingTunes to take the next queued tune. This keeps the chain
                        // going.
                        Scheduler.Schedule(new CallbackMessage(CallbackHandlerClock2, time + 50));
                        break;

                        case SND_TYPE_SOLO_DOWN_IN_STRICT_CLASTERWISE:

                        // bidVolumeState chooses the pan with the same mapping as panMode above,
                        // and this phrase plays on primaryChannel.
                        switch (bidVolumeState) {
                            case 1:
                                panLevel = 0;
                                break;
                            case 2:
                                panLevel = 127;
                                break;
                            case 3:
                                panLevel = 63;
                                break;
                            default:
                                panLevel = 127;
                                break;
                        }
                        Scheduler.Schedule(
                                new ControlChangeMessage(outputDevice, primaryChannel, Midi.Control.SustainPedal, 127, time));
                        Scheduler.Schedule(
                            new ControlChangeMessage(outputDevice, primaryChannel, Midi.Control.Pan, panLevel, time));

                        // In a reversal, the phrase falls in steps of 4 from the top of a
                        // preceding rising phrase: 72, 68, 64.
                        if (tuneSeq) {
                            interval = 4;
                            Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           primaryChannel,
                                                                           ClampToPitch(note + interval + interval + interval),
                                                                           highVolume, time + 10, Scheduler, noteTag));
                            Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                       primaryChannel,
                                                                       ClampToPitch(note + interval + interval), highVolume,
                                                                       time + 20, Scheduler, noteTag));
                            Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           primaryChannel,
                                                                           ClampToPitch(note + interval),
                                                                           highVolume, time + 30, Scheduler, noteTag));
                        } else {
                            // Otherwise it falls in steps of 3 below the base: 57, 54, 51.
                            interval = 3;
                            Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           primaryChannel,
                                                                           ClampToPitch(note - interval),
                                                                           highVolume, time + 10, Scheduler, noteTag));
                            Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           primaryChannel,
                                                                           ClampToPitch(note - interval - interval),
                                                                           highVolume, time + 20, Scheduler, noteTag));
                            Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                           primaryChannel,
                                                                           ClampToPitch(note - interval - interval -
                                                                                    interval), highVolume,
                                                                           time + 30, Scheduler, noteTag));
                        }
                        Scheduler.Schedule(
                                new ControlChangeMessage(outputDevice, primaryChannel, Midi.Control.SustainPedal, 0,
                                                         time + 40));
                        Scheduler.Schedule(
                            new ControlChangeMessage(outputDevice, primaryChannel, Midi.Control.Pan, 63, time + 40));

                        // Same chaining callback as the rising phrase.
                        Scheduler.Schedule(new CallbackMessage(CallbackHandlerClock2, time + 50));
                        break;
                    
                    // Neutral tune, chosen by ProcessPendingTunes when a collapsed batch holds
                    // equal numbers of up and down events. It plays 57, 60, 63, 60, 57 for base
                    // 60, with no sustain pedal.
                    case SND_TYPE_WALKING_DOWN_MAX_PRICE_CHANGE:
                        interval = 3;
                        // The pan goes 0, panLevel (63 in this case), 127, 63, 0 and finally 63.
                        // Each change after the first is scheduled one unit before its note (+19,
                        // +29, +39, +49), so each note sounds at its new position.
                        Scheduler.Schedule(
                            new ControlChangeMessage(outputDevice, primaryChannel, Midi.Control.Pan, 0, time));
                        Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                    primaryChannel,
                                                                    ClampToPitch(note - interval),
                                                                    highVolume,
                                                                    time + 10, Scheduler, noteTag));
                        Scheduler.Schedule(
                            new ControlChangeMessage(outputDevice, primaryChannel, Midi.Control.Pan, panLevel,
                                                     time + 19));
                        Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                    primaryChannel,
                                                                    ClampToPitch(note),
                                                                    highVolume,
                                                                    time + 20, Scheduler, noteTag));
                        Scheduler.Schedule(
                            new ControlChangeMessage(outputDevice, primaryChannel, Midi.Control.Pan, 127, time + 29));
                        Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                    primaryChannel,
                                                                    ClampToPitch(note + interval),
                                                                    highVolume,
                                                                    time + 30, Scheduler, noteTag));
                        Scheduler.Schedule(
                            new ControlChangeMessage(outputDevice, primaryChannel, Midi.Control.Pan, 63, time + 39));
                        Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                    primaryChannel,
                                                                    ClampToPitch(note),
                                                                    highVolume,
                                                                    time + 40, Scheduler, noteTag));
                        Scheduler.Schedule(
                            new ControlChangeMessage(outputDevice, primaryChannel, Midi.Control.Pan, 0, time + 49));
                        Scheduler.Schedule(new NoteOnOffMessage(outputDevice,
                                                                    primaryChannel,
                                                                    ClampToPitch(note - interval),
                                                                    highVolume,
                                                                    time + 50, Scheduler, noteTag));
                        Scheduler.Schedule(
                            new ControlChangeMessage(outputDevice, primaryChannel, Midi.Control.Pan, 63, time + 60));


                        // The callback comes at +70 rather than +50 because this phrase runs until
                        // the pan reset at +60.
                        Scheduler.Schedule(new CallbackMessage(CallbackHandlerClock2, time + 70));

                        break;
                }
        } catch (Exception ex) {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Called by the MIDI clock at the callback's scheduled time. Off the UI thread, it posts
        /// ResetPitchState with BeginInvoke and returns without waiting; on the UI thread, it runs
        /// it directly. The time argument is not used.
        /// </summary>
        public void CallbackHandlerClock1(float time) {
            try {
                if (InvokeRequired) {
                    BeginInvoke(new MethodInvoker(ResetPitchState));
                } else ResetPitchState();
            }
            catch (Exception ex) {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Same marshalling for ProcessPendingTunes. Because BeginInvoke is asynchronous, that
        /// method may run a little after the scheduled time, and it reads Scheduler.Time itself
        /// rather than using this argument.
        /// </summary>
        public void CallbackHandlerClock2(float time) {
            try {
                if (InvokeRequired) {
                    BeginInvoke(new MethodInvoker(ProcessPendingTunes));
                } else ProcessPendingTunes();
            }
            catch (Exception ex) {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

        /// <summary>
        /// Picks the next solo tune from depthEvents, schedules it and records it. When the tune
        /// just played reversed direction quickly, it asks ScheduleTune for the register-continuing
        /// variant.
        /// </summary>
        private void ProcessPendingTunes() {
            var isContinue = false;
            var isTuneSeq = false;
            try {
                // The lock is held through the choice and the ScheduleTune call, so any other code
                // locking depthLock waits until the tune is queued.
                lock (depthLock) {
                    var countEvents = depthEvents.Count;
                    // When the list is empty, the chain stops: no tune and no callback are
                    // scheduled, and callbackScheduled is cleared.
                    if (countEvents > 0) {
                        int type;
                        // With one or two pending entries, the oldest is played and removed, so
                        // events run in arrival order. Any remaining entry waits for the next
                        // callback.
                        if (countEvents <= 2) {
                            type = depthEvents[0];
                            depthEvents.RemoveAt(0);
                        } else {
                            // With more than two pending, the backlog collapses into one tune by
                            // net direction, down count minus up count. For example, [1,2,2,1,2]
                            // gives 3−2=1 and plays down, while [1,1,2,2] gives 0 and plays the
                            // walking tune. The whole list is then cleared, including any other
                            // values, which count toward neither side.
                            var majorDirection
                                = depthEvents.Count(
                                    x => x == SND_TYPE_SOLO_DOWN_IN_STRICT_CLASTERWISE) -
                                  depthEvents.Count(x =>
                                      x == SND_TYPE_SOLO_UP_IN_STRICT_ARPWISE);
                            if (majorDirection > 0)
                                type = SND_TYPE_SOLO_DOWN_IN_STRICT_CLASTERWISE;
                            else if (majorDirection < 0)
                                type = SND_TYPE_SOLO_UP_IN_STRICT_ARPWISE;
                            else
                                type = SND_TYPE_WALKING_DOWN_MAX_PRICE_CHANGE;
                            isContinue = true;
                            depthEvents.Clear();
                        }
                        var time =  Scheduler.Time;
                        // A reversal is flagged when down is followed by up in either path, or
                        // when up is followed by down only outside a collapsed batch. It also has
                        // to come within 15 time units of the last tune.
                        if (((lastTuneType == SND_TYPE_SOLO_DOWN_IN_STRICT_CLASTERWISE) && (type == SND_TYPE_SOLO_UP_IN_STRICT_ARPWISE)) ||
                            ((lastTuneType == SND_TYPE_SOLO_UP_IN_STRICT_ARPWISE) && (type == SND_TYPE_SOLO_DOWN_IN_STRICT_CLASTERWISE) && !isContinue)) {
                            // For example, with lastTuneTime 100, a time of 112 gives 12 < 15, so
                            // tuneSeq is set; a time of 115 does not.
                            if (time - lastTuneTime < 15)
                                isTuneSeq = true;
                        }
                        // ScheduleTune also schedules the next CallbackHandlerClock2 callback,
                        // which leads back here.
                        ScheduleTune(type, time, isTuneSeq);
                        // After a batch, lastTuneType becomes 3, which matches neither solo type.
                        // The next tune is therefore never treated as a reversal of a batch.
                        lastTuneType = isContinue ? 3 : type;
                        // The time is truncated to int, so 112.7 is stored as 112 and the next gap
                        // is measured slightly larger.
                        lastTuneTime = (int)time;
                    } else callbackScheduled = false;
                }
            } catch (Exception ex) {
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }

        }

        /// <summary>
        /// Scrolls priceGrid so that the row holding price sits about half a screen from the top.
        /// It clears pitchReset whenever that row is found.
        /// </summary>
        private void ScrollGridToPrice(double price) {
            try {
                // Prices within 0.0000001 of zero are ignored.
                if (Math.Abs(price - 0) > 0.0000001) {
                    // The grid must show at least one row. halfRowsCount is half the displayed
                    // count, rounded down: 21 rows gives 10.
                    if (priceGrid != null && priceGrid.DisplayedRowCount(false) > 0) {
                        var halfRowsCount = priceGrid.DisplayedRowCount(false) / 2;
                        // Rows are matched by exact equality on Price. SingleOrDefault throws when
                        // two rows share the price, and the exception is logged below.
                        var priceIndex = priceRows.IndexOf(priceRows.SingleOrDefault(x => x.Price == price));
                        if (priceIndex >= 0) { // если индекс не равен -1
                            // Scrolling is skipped only when insertedLevelCount is at least
                            // first+half and below first+displayed−half. For example, with first
                            // 100, 21 rows and half 10, only a value of 110 skips the scroll.
                            if (priceGrid.FirstDisplayedScrollingRowIndex + halfRowsCount > insertedLevelCount ||
                                priceGrid.FirstDisplayedScrollingRowIndex +
                                priceGrid.DisplayedRowCount(false) - halfRowsCount <= insertedLevelCount) {
                                // The new first row is priceIndex minus half, but never below 0. A
                                // price at row 50 with half 10 puts row 40 on top; a price at row
                                // 5 puts row 0 on top.
                                priceIndex = Math.Max(priceIndex - halfRowsCount, 0);
                                // Off the UI thread, the assignment is posted through the form's
                                // BeginInvoke. The lambda captures the already adjusted
                                // priceIndex.
                                if (priceGrid.InvokeRequired) {
                                    BeginInvoke(
                                        new MethodInvoker(
                                            () => priceGrid.FirstDisplayedScrollingRowIndex = priceIndex));
                                }
                                else priceGrid.FirstDisplayedScrollingRowIndex = priceIndex;
                            }
                            // This runs whenever the price row exists, even if no scroll happened.
                            // It is skipped only for a zero price, an empty grid or a price with
                            // no row.
                            pitchReset = false;
                        }
                    }
                }
            } catch (Exception ex) {
                // Covers the SingleOrDefault duplicate case and any error from the grid calls.
                logger.AddLog(LogEntryType.Error, MethodBase.GetCurrentMethod(), ex);
            }
        }

    }
}
