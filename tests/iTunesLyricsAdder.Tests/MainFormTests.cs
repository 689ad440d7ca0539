using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace iTunesLyricsAdder.Tests
{
    public class MainFormTests
    {
        private static T Field<T>(MainForm form, String name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void OpensWithTheThreeSourcesAndLyrics007Chosen()
        {
            using (MainForm form = new MainForm())
            {
                form.Show();
                ComboBox sources = Field<ComboBox>(form, "cbxLyricsSource");

                Assert.Equal(new[] { "azlyrics.com", "mp3lyrics.org", "lyrics007.com" }, sources.Items.Cast<String>());
                Assert.Equal("lyrics007.com", sources.SelectedItem);
                Assert.NotNull(Field<Button>(form, "btnSearchAndAddLyrics").Image);
                Assert.NotNull(Field<Button>(form, "btnStopSearching").Image);
                Assert.NotNull(form.Icon);
            }
        }
    }
}
