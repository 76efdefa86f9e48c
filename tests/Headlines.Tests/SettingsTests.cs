/*
 * Tests that the saved settings fill the reader combo and check boxes at start and that 終了 saves
 * them again. Others cover the first-start question and the アップデート button, with and without the
 * updater present. StartAndRead packs what the window shows into one string so that each test
 * compares a single value.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Headlines.Tests
{
    public class SettingsTests : Harness
    {
        /// <summary>
        /// Order fixes the digit positions in the strings StartAndRead returns.
        /// </summary>
        static readonly string[] boxes = { "chk_domestic", "chk_world", "chk_economy", "chk_entertainment", "chk_sports", "chk_computer", "chk_science", "chk_local" };

        // What a start shows: the reader combo's index, then 自動開始 and the eight category boxes
        // as 1 or 0.
        string StartAndRead()
        {
            string shown = null;
            Run(() =>
            {
                shown = Find<ComboBox>("cmb_Reader").SelectedIndex + " " +
                    String.Concat(new[] { "chk_Auto" }.Concat(boxes).Select(name => Find<CheckBox>(name).Checked ? 1 : 0));
                Click("b_end");
            });
            return shown;
        }

        [Fact]
        public void StartRestoresTheSavedSettings()
        {
            Saved(s => { s.ReaderMode = 2; s.AutoStart = 1; s.WorldEnabled = 0; s.SportsEnabled = 0; s.LocalEnabled = 0; });

            // Combo index 2, then 自動開始 1, domestic 1, world 0, economy 1, entertainment 1, sports
            // 0, computer 1, science 1, local 0; the untouched categories are expected to come
            // back checked.
            Assert.Equal("2 110110110", StartAndRead());
            Assert.Empty(Boxes);
        }

        [Fact]
        public void FirstStartAsksOnceAndYesTurnsAutoStartOn()
        {
            // Neither run saves anything first, so only the second run shows whether the first one
            // recorded that the question was asked.
            Run(() => Click("b_end"));
            Run(() => Click("b_end"));

            // Run answers the one box with its first button, Yes.
            Assert.Equal(new[] { "初期設定" }, Boxes);
            Assert.Equal(1, Loaded().AutoStart);
        }

        [Fact]
        public void EndSavesEverySettingForTheNextStart()
        {
            // An empty change still sets firstRun, so no first-start box appears.
            Saved(s => { });
            Run(() =>
            {
                Find<ComboBox>("cmb_Reader").SelectedIndex = 0;
                Find<CheckBox>("chk_Auto").Checked = true;
                Find<CheckBox>("chk_economy").Checked = false;
                Click("b_end");
            });

            // Reader 0, 自動開始 1, economy 0, and everything else as saved before.
            Assert.Equal("0 111011111", StartAndRead());
        }

        [Fact]
        public void UpdateStartsTheUpdaterAndKeepsTheSettings()
        {
            Saved(s => { });
            // The script never presses 終了, so the updater button itself must close the window for
            // Run to return.
            Run(() =>
            {
                Find<CheckBox>("chk_local").Checked = false;
                Click("b_Update");
            });

            Assert.Empty(Boxes);
            Assert.Equal(0, Loaded().LocalEnabled);
        }

        [Fact]
        public void UpdateWithoutTheUpdaterShowsTheErrorAndStays()
        {
            Saved(s => { });
            // The data folder has no updater, so starting it is expected to fail with one box
            // while the window stays open.
            Directory.SetCurrentDirectory(Path.Combine(Folder, "data"));
            bool stays = false;
            Run(() =>
            {
                Click("b_Update");
                stays = Form.Visible;
                Click("b_end");
            });

            Assert.Single(Boxes);
            Assert.True(stays);
        }
    }
}
