using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Headlines.Tests
{
    public class NewsTests : Harness
    {
        /// <summary>
        /// Each expected text is the category name, CRLF, a space and the title, CRLF, then the
        /// article body; the first two are domestic headings and the third is the world one.
        /// </summary>
        static readonly string[] domesticAndWorld =
        {
            "国内ニュース\r\n 交通安全計画まとまる\r\n歩行者を守る計画。",
            "国内ニュース\r\n 桜が見ごろに\r\n各地で桜が咲いた。",
            "海外ニュース\r\n 短いURLが人気\r\nURLを短くする。"
        };

        [Fact]
        public void StartShowsEachHeadlineOnceAMinuteThenFetchesAgain()
        {
            // Reader mode 0 keeps speech and clipboard out of the test.
            Categories(0, "domestic", "world");
            List<List<string>> rounds = new List<List<string>>();

            Run(() =>
            {
                Click("b_Start");
                // Four rounds of three ticks, one tick per headline, because the test expects a
                // fresh fetch once all three have been shown.
                for (int round = 0; round < 4; round++)
                {
                    List<string> shown = new List<string>();
                    for (int minute = 0; minute < 3; minute++)
                    {
                        shown.Add(News);
                        Tick();
                    }
                    rounds.Add(shown);
                }
                Click("b_end");
            });

            foreach (List<string> shown in rounds)
            {
                // Order inside a round is not checked, only that each headline appears exactly
                // once per round.
                Assert.Equal(domesticAndWorld.OrderBy(text => text), shown.OrderBy(text => text));
            }
            // Five fetches of domestic then world: one at 開始 and one after each of the four
            // rounds.
            Assert.Equal(Enumerable.Repeat(new[] { "domestic", "world" }, 5).SelectMany(keys => keys), Asked());
        }

        [Fact]
        public void CategoryBoxesDecideWhatIsAskedAndAreKept()
        {
            Categories(0, "domestic", "world");
            int kept = -1;

            Run(() =>
            {
                Find<CheckBox>("chk_domestic").Checked = false;
                Find<CheckBox>("chk_science").Checked = true;
                // Packs both flags into one number: 2 means domestic went to 0 and science to 1 in
                // Program.Current while the window was open.
                kept = Program.Current.DomesticEnabled + 2 * Program.Current.ScienceEnabled;
                Click("b_Start");
                Click("b_end");
            });

            Assert.Equal(2, kept);
            // Only the checked boxes are asked for, in box order: world before science.
            Assert.Equal(new[] { "world", "science" }, Asked());
        }

        [Fact]
        public void BrokenFeedLeavesTheOtherCategories()
        {
            Categories(0, "world", "economy");

            // Only the world headline is expected, so the economy feed adds nothing and does not
            // stop world.
            Assert.Equal(domesticAndWorld[2], PressStart());
        }

        [Fact]
        public void MissingArticlePageShowsTheHeadlineAlone()
        {
            Categories(0, "sports");

            // The server answers 404 for the missing page, so the text ends after the title's CRLF
            // with no body.
            Assert.Equal("スポーツニュース\r\n 記事の消えた見出し\r\n", PressStart());
        }

        [Fact]
        public void NothingFetchedShowsNoNewsAndTriesAgainAtTheNextTick()
        {
            // No categories are checked, so nothing is fetched and the waiting text stays even
            // after a tick.
            Categories(0);
            string shown = null;

            Run(() =>
            {
                Click("b_Start");
                Tick();
                shown = News;
                Click("b_end");
            });

            Assert.Equal("データ取得中", shown);
            Assert.Empty(Asked());
        }

        [Fact]
        public void AutoStartFetchesByItselfWithStartDisabled()
        {
            Categories(0, "world");
            // Saved reloads the settings first, so the categories saved just before are kept.
            Saved(s => s.AutoStart = 1);
            bool startEnabled = true;
            string shown = null;

            Run(() =>
            {
                startEnabled = Find<Button>("b_Start").Enabled;
                // Auto start fetches without a click, so the script pumps messages for up to five
                // seconds until the world headline shows.
                DateTime until = DateTime.Now.AddSeconds(5);
                while (News != domesticAndWorld[2] && DateTime.Now < until)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                shown = News;
                Click("b_end");
            });

            Assert.False(startEnabled);
            Assert.Equal(domesticAndWorld[2], shown);
        }
    }
}
