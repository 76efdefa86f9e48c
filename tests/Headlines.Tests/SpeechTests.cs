using System.Windows.Forms;
using Xunit;

namespace Headlines.Tests
{
    public class SpeechTests : Harness
    {
        // Starts with only the world category, whose one headline holds "URL", and presses 開始.
        string StartWithReader(int readerMode)
        {
            Categories(readerMode, "world");
            return PressStart();
        }

        [Fact]
        public void AutomaticReaderSpeaksThroughTheJapaneseSapiVoiceAfterPronunciations()
        {
            StartWithReader(1);

            // The ja-JP voice, not the default en-US, speaks; the waiting text comes first, and
            // URL is read as ユーアールエル.
            Assert.Equal(
                "SAPI [StandIn\\Voices\\ja-JP] データ取得中\n" +
                "SAPI [StandIn\\Voices\\ja-JP] 海外ニュース\r\n 短いユーアールエルが人気\r\nユーアールエルを短くする。\n",
                Output.ToString());
        }

        [Fact]
        public void ClipboardReaderPutsTheShownTextOnTheClipboard()
        {
            string shown = StartWithReader(2);

            Assert.Equal(shown, Clipboard.GetText());
            Assert.Equal("", Output.ToString());
        }

        [Fact]
        public void NoReaderSpeaksNothing()
        {
            // A known clipboard text beforehand shows that mode 0 leaves the clipboard alone.
            Clipboard.SetText("before");

            StartWithReader(0);

            Assert.Equal("before", Clipboard.GetText());
            Assert.Equal("", Output.ToString());
        }
    }
}
