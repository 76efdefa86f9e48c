// Stand-in for SpeechLib, the COM interop of the SAPI 5 speech engine, which needs COM and
// Windows. It holds only the members that Headlines calls. Its voices are its own, and Speak
// writes the text with the Id of the voice in use to standard output instead of sounding it.
using System;
using System.Collections.Generic;

namespace SpeechLib
{
    [Flags]
    public enum SpeechVoiceSpeakFlags
    {
        SVSFlagsAsync = 1,
        SVSFPurgeBeforeSpeak = 2,
        SVSFIsXML = 8,
        SVSFIsNotXML = 16
    }

    public class SpObjectToken
    {
        internal SpObjectToken(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }

    public interface ISpeechObjectTokens
    {
        int Count { get; }
        SpObjectToken Item(int index);
    }

    public interface SpVoice
    {
        SpObjectToken Voice { get; set; }
        ISpeechObjectTokens GetVoices(string requiredAttributes, string optionalAttributes);
        void Speak(string text, SpeechVoiceSpeakFlags flags);
        void Pause();
        void Resume();
    }

    public class SpVoiceClass : SpVoice
    {
        // The first voice is the default one.
        static readonly SpObjectToken[] voices =
        {
            new SpObjectToken(@"StandIn\Voices\en-US"),
            new SpObjectToken(@"StandIn\Voices\ja-JP")
        };

        readonly List<string> queue = new List<string>();
        bool paused;

        public SpObjectToken Voice { get; set; } = voices[0];

        // Both filters are ignored: every voice of the stand-in is listed.
        public ISpeechObjectTokens GetVoices(string requiredAttributes, string optionalAttributes)
        {
            return new Tokens();
        }

        // Texts wait in the queue while the voice is paused; the purge flag drops what still waits.
        public void Speak(string text, SpeechVoiceSpeakFlags flags)
        {
            if ((flags & SpeechVoiceSpeakFlags.SVSFPurgeBeforeSpeak) != 0)
            {
                queue.Clear();
            }
            if (text.Length > 0)
            {
                queue.Add(text);
            }
            Flush();
        }

        public void Pause()
        {
            paused = true;
        }

        public void Resume()
        {
            paused = false;
            Flush();
        }

        void Flush()
        {
            while (!paused && queue.Count > 0)
            {
                Console.WriteLine("SAPI [" + Voice.Id + "] " + queue[0]);
                queue.RemoveAt(0);
            }
        }

        class Tokens : ISpeechObjectTokens
        {
            public int Count
            {
                get { return voices.Length; }
            }

            public SpObjectToken Item(int index)
            {
                return voices[index];
            }
        }
    }
}
