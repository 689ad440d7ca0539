/*
 * Tests the main window end to end by setting its private controls through reflection, clicking
 * its buttons, and then reading the files the run changes. Each test gets its own temporary
 * working directory holding a Library folder with three empty track files, so the relative paths
 * for the tracks, log_ila.txt and opened.txt all resolve there. The class fixture serves lyrics
 * for only two of those songs through http_proxy. It also supplies an xdg-open that copies the log
 * it is asked to open into opened.txt. Search starts a run and pumps window messages until the
 * progress label reports the end, and each test then checks the labels and files.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace iTunesLyricsAdder.Tests
{
    // Drives the window as a user does, in a temporary working directory that holds the Library folder.
    public class MainFormTests : IClassFixture<StandInsFixture>, IDisposable
    {
        private const String Abba = "Library/ABBA - Dancing Queen.txt";
        private const String Queen = "Library/Queen - Don't Stop Me Now.txt";
        /// <summary>
        /// The fixture's lyrics folder has no file for this song, so its lyrics should stay empty
        /// and the expected count is 2, not 3.
        /// </summary>
        private const String Unknown = "Library/Nobody - Unknown Song.txt";

        /// <summary>
        /// A random name under the temp folder keeps each test's library and log apart from every
        /// other test's.
        /// </summary>
        private readonly String _workDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MainFormTests()
        {
            Directory.CreateDirectory(Path.Combine(_workDir, "Library"));
            // This must happen before any form is created, because every file the tests and the
            // form use is found relative to the current directory.
            Directory.SetCurrentDirectory(_workDir);
            foreach (String track in new[] { Abba, Queen, Unknown })
                File.WriteAllText(track, String.Empty);
        }

        public void Dispose()
        {
            // Moves out of the work directory first, so the process is not left inside the folder
            // being deleted.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(_workDir, true);
        }

        private static T Field<T>(MainForm form, String name)
        {
            // A misspelt field name makes GetField return null, and GetValue then throws a
            // NullReferenceException.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // Clicks "Search and Add lyrics" (then Stop, if asked) and pumps the window's messages until the run has ended.
        private static MainForm Search(int source, bool onlySongsWithoutOne, bool stop)
        {
            MainForm form = new MainForm();
            form.Show();
            Field<ComboBox>(form, "cbxLyricsSource").SelectedIndex = source;
            Field<CheckBox>(form, "chbOnlySearchAndAddLyricsToSongsWihoutOnes").Checked = onlySongsWithoutOne;
            Field<Button>(form, "btnSearchAndAddLyrics").PerformClick();
            if (stop)
                Field<Button>(form, "btnStopSearching").PerformClick();

            Label progress = Field<Label>(form, "lblProgress");
            // The 60-second limit keeps a run that never ends from blocking forever; the assertion
            // below then fails instead.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!progress.Text.EndsWith("have been added") && DateTime.Now < end)
            {
                // Lets the form handle its queued messages on this thread, while the 10 ms sleep
                // keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(Field<Button>(form, "btnSearchAndAddLyrics").Enabled);
            return form;
        }

        [Fact]
        public void OpensWithTheThreeSourcesAndLyrics007Chosen()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                ComboBox sources = Field<ComboBox>(form, "cbxLyricsSource");

                // The order matters: the theories pass index 0, 1 or 2, which select azlyrics,
                // mp3lyrics and lyrics007 in turn.
                Assert.Equal(new[] { "azlyrics.com", "mp3lyrics.org", "lyrics007.com" }, sources.Items.Cast<String>());
                Assert.Equal("lyrics007.com", sources.SelectedItem);
                Assert.NotNull(Field<Button>(form, "btnSearchAndAddLyrics").Image);
                Assert.NotNull(Field<Button>(form, "btnStopSearching").Image);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        [InlineData(2)]
        public void AddsTheLyricsThatTheSourceHasThenLogsAndOpensThem(int source)
        {
            using (MainForm form = Search(source, true, false))
            {
                Assert.Equal("2 lyric(s) have been added", Field<Label>(form, "lblProgress").Text);
                Assert.Equal("100%", Field<Label>(form, "lblProgressPercentage").Text);
            }
            Assert.Equal(StandInsFixture.DancingQueen, File.ReadAllText(Abba).Trim());
            Assert.Equal(StandInsFixture.DontStopMeNow, File.ReadAllText(Queen).Trim());
            Assert.Equal(String.Empty, File.ReadAllText(Unknown));
            // The library sorts as ABBA, Nobody, Queen, and Nobody gets no log line because no
            // lyrics were found for it.
            Assert.Equal(new[] { "Dancing Queen - ABBA - lyric added", "Don't Stop Me Now - Queen - lyric added" },
                File.ReadAllLines("log_ila.txt"));
            // Waits up to 100 × 100 ms = 10 s, because opened.txt is written by a separate
            // xdg-open process.
            for (int i = 0; i < 100 && !File.Exists("opened.txt"); i++)
                Thread.Sleep(100);
            Assert.Equal(File.ReadAllText("log_ila.txt"), File.ReadAllText("opened.txt"));
        }

        [Theory]
        [InlineData(true, "old words")]
        [InlineData(false, StandInsFixture.DancingQueen)]
        public void OnlySongsWithoutOneKeepsExistingLyricsElseReplacesThem(bool onlySongsWithoutOne, String expected)
        {
            // Gives ABBA existing lyrics, so the checkbox alone decides whether they are kept or
            // replaced.
            File.WriteAllText(Abba, "old words");

            Search(2, onlySongsWithoutOne, false).Dispose();

            Assert.Equal(expected, File.ReadAllText(Abba).Trim());
        }

        [Fact]
        public void StopEndsTheRunBeforeAllTracksAreProcessed()
        {
            using (MainForm form = Search(2, true, true))
            {
                Assert.NotEqual("100%", Field<Label>(form, "lblProgressPercentage").Text);
                // Queen is the last of the three tracks in sorted order, so it should still be
                // empty after an early stop.
                Assert.Equal(String.Empty, File.ReadAllText(Queen));
            }
        }
    }
}
