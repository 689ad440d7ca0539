// Stand-in for iTunes' COM interface (iTunesLib): iTunes is a host program that doesn't run here.
// Only the members that iTunesLyricsAdder calls. The library is the folder Library in the working
// directory: each track is a text file "Artist - Name.txt" whose content is the track's lyrics (empty: none).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace iTunesLib
{
    public interface IITTrack
    {
        String Name { get; }
        String Artist { get; }
    }

    public interface IITFileOrCDTrack : IITTrack
    {
        String Lyrics { get; set; }
    }

    public interface IITTrackCollection : IEnumerable
    {
        int Count { get; }
    }

    public class iTunesApp
    {
        public LibraryPlaylist LibraryPlaylist
        {
            get { return new LibraryPlaylist(); }
        }
    }

    public class LibraryPlaylist
    {
        public IITTrackCollection Tracks
        {
            get
            {
                TrackCollection tracks = new TrackCollection();
                String[] files = Directory.GetFiles("Library", "*.txt");
                Array.Sort(files);
                foreach (String file in files)
                    tracks.Add(new Track(file));
                return tracks;
            }
        }
    }

    class TrackCollection : List<IITTrack>, IITTrackCollection
    {
    }

    class Track : IITFileOrCDTrack
    {
        private String _file;

        public Track(String file)
        {
            _file = file;
            String name = Path.GetFileNameWithoutExtension(file);
            int dash = name.IndexOf(" - ");
            Artist = name.Substring(0, dash);
            Name = name.Substring(dash + 3);
        }

        public String Name { get; private set; }
        public String Artist { get; private set; }

        public String Lyrics
        {
            get { return File.ReadAllText(_file); }
            set { File.WriteAllText(_file, value); }
        }
    }
}
