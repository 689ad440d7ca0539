/*
 * Looks up lyrics for every track in the iTunes library on a background thread and writes any
 * found text into the track's lyrics. The start button records the chosen source index and
 * launches SearchAddLyrics, which calls GetLyrics per track, appends each added song to a log file
 * and marshals progress back to the UI with Invoke. The stop button sets a flag that the loop
 * checks before each track. When the loop ends, the controls are re-enabled and the log is opened
 * if it exists.
 */
using iTunesLib;
using ZaltebexUtils;

using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace iTunesLyricsAdder
{
    public partial class MainForm : Form
    {
        private String _logFileName = "log_ila.txt";
        private bool _stopSearching;
        private StreamWriter _logWriter;
        private int _lyricsSrcIdx;
        
        public MainForm()
        {
            InitializeComponent();

            cbxLyricsSource.Items.Add("azlyrics.com");
            cbxLyricsSource.Items.Add("mp3lyrics.org");
            cbxLyricsSource.Items.Add("lyrics007.com");

            // Index 2 makes the third added source the default.
            cbxLyricsSource.SelectedIndex = 2;
        }

        private void btnSearchAndAddLyrics_Click(object sender, EventArgs e)
        {
            lblProgress.Text = "0%";
            pgbSearchAndAddProgress.Minimum = 0;
            pgbSearchAndAddProgress.Maximum = 100;
            pgbSearchAndAddProgress.Value = 0;

            btnSearchAndAddLyrics.Enabled = false;
            btnStopSearching.Enabled = true;

            cbxLyricsSource.Enabled = false;
            
            this._stopSearching = false;
            // The worker thread reads this copy, and the combo box stays disabled until the run
            // ends, so the source cannot change mid-run.
            this._lyricsSrcIdx = cbxLyricsSource.SelectedIndex;

            new Thread(SearchAddLyrics).Start();
        }

        private void SearchAddLyrics()
        {
            iTunesApp app = new iTunesApp();
            IITTrackCollection collection = app.LibraryPlaylist.Tracks;

            int total = collection.Count;
            int processed = 0, added = 0;
            String status = String.Empty;
            String lyric;
            
            foreach (IITTrack track in collection)
            {
                // The flag is checked only here, so a stop request lets the current track finish
                // first.
                if (_stopSearching) break;

                try
                {
                    // A track that is not a file or CD track fails this cast, so the empty catch
                    // skips it and it is not counted in processed.
                    lyric = ((IITFileOrCDTrack)track).Lyrics;

                    // With the box unchecked, every track is looked up and any lyrics found
                    // replace the existing ones.
                    if(String.IsNullOrEmpty(lyric) || !chbOnlySearchAndAddLyricsToSongsWihoutOnes.Checked)                  
                    {
                        lyric = GetLyrics(track.Artist, track.Name);
                        // GetLyrics returns an empty string when its pattern does not match,
                        // because a failed Match has an empty Value.
                        if (lyric.Equals(String.Empty))
                        {
                            status = "lyric not found";
                        }
                        else
                        {
                            ((IITFileOrCDTrack)track).Lyrics = lyric;
                            added++;
                            status = "lyric added";
                        }
                    }
                    else
                    {
                        status = "skipped";
                    }

                    if (status.Equals("lyric added"))
                    {
                        WriteLog(String.Format("{0} - {1} - {2}", track.Name, track.Artist, status));                    
                    }

                    processed++;
                    // Invoke runs ShowProgress on the UI thread and blocks the worker until it
                    // returns.
                    this.Invoke((Action<int, int>)ShowProgress, processed, total);
                }
                catch
                {
                }
            }

            this.Invoke((Action<Control, bool>)FormUtil.EnableControl, btnSearchAndAddLyrics, true);
            this.Invoke((Action<Control, bool>)FormUtil.EnableControl, btnStopSearching, false);
            this.Invoke((Action<Control, bool>)FormUtil.EnableControl, cbxLyricsSource, true);
            this.Invoke((Action<Label, String>)FormUtil.SetLabelText, lblProgress, String.Format("{0} lyric(s) have been added", added));

            // Type.GetType("Mono.Runtime") is non-null only under Mono, so xdg-open is used there
            // instead of the shell's default handler.
            if (File.Exists(_logFileName) && Type.GetType("Mono.Runtime") == null)
                System.Diagnostics.Process.Start(_logFileName);
            else if (File.Exists(_logFileName))
                System.Diagnostics.Process.Start("xdg-open", _logFileName);
        }

        private String GetLyrics(String artist, String title)
        {
            String lyric = String.Empty;

            if (_lyricsSrcIdx == 0)
            {            
                // Example: "The Beatles" and "Let It Be" become "thebeatles" and "letitbe".
                artist = artist.ToLower().Replace(" ", "");
                title = title.ToLower().Replace(" ", "").Replace("'", "");
                String url = String.Format("http://www.azlyrics.com/lyrics/{0}/{1}.html", artist, title);

                String content = NetUtil.DownloadContent(url);
                // The lookbehind and lookahead keep both markers out of the match, and the greedy
                // (.|\n)* runs to the last end marker.
                String pattern = "(?<=<!-- start of lyrics -->)((.|\n)*)(?=<!-- end of lyrics -->)";

                Match match = Regex.Match(content, pattern);

                lyric = match.Value.Replace("<br/>", "").Replace("<br>", "").Replace("<i>", "").Replace("</i>", "");
            }

            else if (_lyricsSrcIdx == 1)
            {            
                String pattern; 
                Match match; 
                // An empty artist makes Substring throw, and that track is skipped by the caller's
                // catch.
                String artist1c = artist.Substring(0, 1); // artist 's first character

                // Example: the artist "2Pac" goes into the "0-9" folder.
                if (Char.IsNumber(artist1c, 0))
                     artist1c = "0-9";
                
                artist = artist.ToLower().Replace(" ", "-");
                // Example: "Don't Stop" becomes "don-t-stop".
                title = title.ToLower().Replace(" ", "-").Replace("'", "-");
                String url = String.Format("http://www.mp3lyrics.org/{0}/{1}/{2}/", artist1c, artist, title);

                lyric = NetUtil.DownloadContent(url);
                pattern = "(?<=gn_lyricsB>)((.|\n)*)(?=</span></div></div>)";

                match = Regex.Match(lyric, pattern);

                lyric = HttpUtility.HtmlDecode(match.Value);
                lyric = lyric.Replace("<br/>", "").Replace("<br>", "").Replace("<i>", "").Replace("</i>", "").Replace("<u>", "").Replace("</u>", "");
            }

            else if (_lyricsSrcIdx == 2)
            {
                // Artist and title are inserted exactly as stored, and "%20" separates each from
                // "Lyrics".
                String url = String.Format("http://www.lyrics007.com/{0}%20Lyrics/{1}%20Lyrics.html", artist, title);

                String content = NetUtil.DownloadContent(url);
                // [^<] requires the first captured character not to be a tag, so the match cannot
                // begin with markup.
                String pattern = "(?<=<br><br><br>)[^<]((.|\n)*)(?=<br><br><script)";

                lyric = Regex.Match(content, pattern).Value;
                lyric = lyric.Replace("<br/>", "").Replace("<br>", "").Replace("<BR>", "").Replace("<BR/>", "");
            }

            return lyric;
        }

        private void ShowProgress(int processed, int total)
        {
            double pct = Common.GetPercentageDouble(processed, total);
            lblProgress.Text = processed + "/" + total + " files processed.";
            lblProgressPercentage.Text = pct + "%";
            // The cast drops the fraction, so the bar shows whole percentages while the labels
            // show the full value.
            pgbSearchAndAddProgress.Value = (int)pct;
            this.Text = pct + "%";
        }

        private void btnStopSearching_Click(object sender, EventArgs e)
        {
            btnStopSearching.Enabled = false;
            // Disabling the button first blocks repeated clicks while the loop finishes its
            // current track.
            _stopSearching = true;
        }      

        private void WriteLog(String logMessage)
        {
            try
            {
                // Opening the file in append mode for each message keeps earlier entries.
                using (_logWriter = File.AppendText(_logFileName))
                {
                    lock (_logWriter)
                    {
                        _logWriter.WriteLine("{0}", logMessage);
                        _logWriter.Flush();
                        _logWriter.Close();
                    }
                }
            }
            catch (System.IO.IOException)
            {
                // On an IOException, it waits one second and calls itself again, so the message is
                // retried until the append succeeds.
                Thread.Sleep(1000);
                WriteLog(logMessage);
            }
        }     
    }
}
