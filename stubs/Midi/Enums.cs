// Stand-in for the outside MIDI library (namespace Midi): the channel, pitch, control, instrument,
// percussion and interval enums and their Name() display texts, as DorvoLor uses them.
namespace Midi
{
    public enum Channel
    {
        Channel1, Channel2, Channel3, Channel4, Channel5, Channel6, Channel7, Channel8,
        Channel9, Channel10, Channel11, Channel12, Channel13, Channel14, Channel15, Channel16
    }

    /// <summary>MIDI note numbers 0 to 127; the other notes are reached by casting their number.</summary>
    public enum Pitch
    {
        CNeg1 = 0,
        C0 = 12,
        C4 = 60,
        G9 = 127
    }

    /// <summary>Controller numbers of the MIDI control change message.</summary>
    public enum Control
    {
        Pan = 10,
        SustainPedal = 64,
        AllControllersOff = 121,
        AllNotesOff = 123
    }

    /// <summary>The 128 General MIDI programs, in program order.</summary>
    public enum Instrument
    {
        AcousticGrandPiano, BrightAcousticPiano, ElectricGrandPiano, HonkyTonkPiano, ElectricPiano1,
        ElectricPiano2, Harpsichord, Clavinet, Celesta, Glockenspiel, MusicBox, Vibraphone, Marimba,
        Xylophone, TubularBells, Dulcimer, DrawbarOrgan, PercussiveOrgan, RockOrgan, ChurchOrgan,
        ReedOrgan, Accordion, Harmonica, TangoAccordion, AcousticGuitarNylon, AcousticGuitarSteel,
        ElectricGuitarJazz, ElectricGuitarClean, ElectricGuitarMuted, OverdrivenGuitar,
        DistortionGuitar, GuitarHarmonics, AcousticBass, ElectricBassFinger, ElectricBassPick,
        FretlessBass, SlapBass1, SlapBass2, SynthBass1, SynthBass2, Violin, Viola, Cello, Contrabass,
        TremoloStrings, PizzicatoStrings, OrchestralHarp, Timpani, StringEnsemble1, StringEnsemble2,
        SynthStrings1, SynthStrings2, ChoirAahs, VoiceOohs, SynthVoice, OrchestraHit, Trumpet,
        Trombone, Tuba, MutedTrumpet, FrenchHorn, BrassSection, SynthBrass1, SynthBrass2, SopranoSax,
        AltoSax, TenorSax, BaritoneSax, Oboe, EnglishHorn, Bassoon, Clarinet, Piccolo, Flute,
        Recorder, PanFlute, BlownBottle, Shakuhachi, Whistle, Ocarina, Lead1Square, Lead2Sawtooth,
        Lead3Calliope, Lead4Chiff, Lead5Charang, Lead6Voice, Lead7Fifths, Lead8BassPlusLead,
        Pad1NewAge, Pad2Warm, Pad3Polysynth, Pad4Choir, Pad5Bowed, Pad6Metallic, Pad7Halo,
        Pad8Sweep, FX1Rain, FX2Soundtrack, FX3Crystal, FX4Atmosphere, FX5Brightness, FX6Goblins,
        FX7Echoes, FX8SciFi, Sitar, Banjo, Shamisen, Koto, Kalimba, Bagpipe, Fiddle, Shanai,
        TinkleBell, Agogo, SteelDrums, Woodblock, TaikoDrum, MelodicTom, SynthDrum, ReverseCymbal,
        GuitarFretNoise, BreathNoise, Seashore, BirdTweet, TelephoneRing, Helicopter, Applause,
        Gunshot
    }

    /// <summary>The General MIDI percussion keys (notes 35 to 81 on channel 10).</summary>
    public enum Percussion
    {
        BassDrum2 = 35, BassDrum1, SideStick, SnareDrum1, HandClap, SnareDrum2, LowTom2, ClosedHiHat,
        LowTom1, PedalHiHat, MidTom2, OpenHiHat, MidTom1, HighTom2, CrashCymbal1, HighTom1,
        RideCymbal1, ChineseCymbal, RideBell, Tambourine, SplashCymbal, Cowbell, CrashCymbal2,
        VibraSlap, RideCymbal2, HighBongo, LowBongo, MuteHighConga, OpenHighConga, LowConga,
        HighTimbale, LowTimbale, HighAgogo, LowAgogo, Cabasa, Maracas, ShortWhistle, LongWhistle,
        ShortGuiro, LongGuiro, Claves, HighWoodBlock, LowWoodBlock, MuteCuica, OpenCuica,
        MuteTriangle, OpenTriangle
    }

    /// <summary>Intervals; each value is its number of semitones.</summary>
    public enum Interval
    {
        Unison, MinorSecond, MajorSecond, MinorThird, MajorThird, PerfectFourth, Tritone,
        PerfectFifth, MinorSixth, MajorSixth, MinorSeventh, MajorSeventh, Octave
    }

    public static class EnumNameExtensions
    {
        private static readonly string[] InstrumentNames =
        {
            "Acoustic Grand Piano", "Bright Acoustic Piano", "Electric Grand Piano", "Honky-tonk Piano",
            "Electric Piano 1", "Electric Piano 2", "Harpsichord", "Clavinet", "Celesta", "Glockenspiel",
            "Music Box", "Vibraphone", "Marimba", "Xylophone", "Tubular Bells", "Dulcimer",
            "Drawbar Organ", "Percussive Organ", "Rock Organ", "Church Organ", "Reed Organ", "Accordion",
            "Harmonica", "Tango Accordion", "Acoustic Guitar (nylon)", "Acoustic Guitar (steel)",
            "Electric Guitar (jazz)", "Electric Guitar (clean)", "Electric Guitar (muted)",
            "Overdriven Guitar", "Distortion Guitar", "Guitar Harmonics", "Acoustic Bass",
            "Electric Bass (finger)", "Electric Bass (pick)", "Fretless Bass", "Slap Bass 1",
            "Slap Bass 2", "Synth Bass 1", "Synth Bass 2", "Violin", "Viola", "Cello", "Contrabass",
            "Tremolo Strings", "Pizzicato Strings", "Orchestral Harp", "Timpani", "String Ensemble 1",
            "String Ensemble 2", "Synth Strings 1", "Synth Strings 2", "Choir Aahs", "Voice Oohs",
            "Synth Voice", "Orchestra Hit", "Trumpet", "Trombone", "Tuba", "Muted Trumpet",
            "French Horn", "Brass Section", "Synth Brass 1", "Synth Brass 2", "Soprano Sax", "Alto Sax",
            "Tenor Sax", "Baritone Sax", "Oboe", "English Horn", "Bassoon", "Clarinet", "Piccolo",
            "Flute", "Recorder", "Pan Flute", "Blown Bottle", "Shakuhachi", "Whistle", "Ocarina",
            "Lead 1 (square)", "Lead 2 (sawtooth)", "Lead 3 (calliope)", "Lead 4 (chiff)",
            "Lead 5 (charang)", "Lead 6 (voice)", "Lead 7 (fifths)", "Lead 8 (bass + lead)",
            "Pad 1 (new age)", "Pad 2 (warm)", "Pad 3 (polysynth)", "Pad 4 (choir)", "Pad 5 (bowed)",
            "Pad 6 (metallic)", "Pad 7 (halo)", "Pad 8 (sweep)", "FX 1 (rain)", "FX 2 (soundtrack)",
            "FX 3 (crystal)", "FX 4 (atmosphere)", "FX 5 (brightness)", "FX 6 (goblins)",
            "FX 7 (echoes)", "FX 8 (sci-fi)", "Sitar", "Banjo", "Shamisen", "Koto", "Kalimba",
            "Bagpipe", "Fiddle", "Shanai", "Tinkle Bell", "Agogo", "Steel Drums", "Woodblock",
            "Taiko Drum", "Melodic Tom", "Synth Drum", "Reverse Cymbal", "Guitar Fret Noise",
            "Breath Noise", "Seashore", "Bird Tweet", "Telephone Ring", "Helicopter", "Applause",
            "Gunshot"
        };

        private static readonly string[] PercussionNames =
        {
            "Bass Drum 2", "Bass Drum 1", "Side Stick", "Snare Drum 1", "Hand Clap", "Snare Drum 2",
            "Low Tom 2", "Closed Hi-hat", "Low Tom 1", "Pedal Hi-hat", "Mid Tom 2", "Open Hi-hat",
            "Mid Tom 1", "High Tom 2", "Crash Cymbal 1", "High Tom 1", "Ride Cymbal 1",
            "Chinese Cymbal", "Ride Bell", "Tambourine", "Splash Cymbal", "Cowbell", "Crash Cymbal 2",
            "Vibra Slap", "Ride Cymbal 2", "High Bongo", "Low Bongo", "Mute High Conga",
            "Open High Conga", "Low Conga", "High Timbale", "Low Timbale", "High Agogo", "Low Agogo",
            "Cabasa", "Maracas", "Short Whistle", "Long Whistle", "Short Guiro", "Long Guiro", "Claves",
            "High Wood Block", "Low Wood Block", "Mute Cuica", "Open Cuica", "Mute Triangle",
            "Open Triangle"
        };

        private static readonly string[] IntervalNames =
        {
            "Unison", "Minor Second", "Major Second", "Minor Third", "Major Third", "Perfect Fourth",
            "Tritone", "Perfect Fifth", "Minor Sixth", "Major Sixth", "Minor Seventh", "Major Seventh",
            "Octave"
        };

        public static string Name(this Instrument instrument)
        {
            return InstrumentNames[(int)instrument];
        }

        public static string Name(this Percussion percussion)
        {
            return PercussionNames[(int)percussion - (int)Percussion.BassDrum2];
        }

        public static string Name(this Interval interval)
        {
            return IntervalNames[(int)interval];
        }
    }
}
