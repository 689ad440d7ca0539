// Stand-in for the lyrics web sites www.azlyrics.com, www.mp3lyrics.org and www.lyrics007.com, which can't be
// reached here. Usage: LyricsSites.exe PORT FOLDER. It listens on 127.0.0.1:PORT as an HTTP proxy (the program's
// WebClient comes to it through http_proxy=http://127.0.0.1:PORT) and serves the songs in FOLDER, one text file
// a song, "Artist - Title.txt", in the markup of the site asked for. A song it doesn't have gets a 404.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Web;

namespace LyricsSites
{
    static class Program
    {
        // Each site's page around the song's lines, which are joined by <br> line ends.
        private static readonly Dictionary<String, String> _pages = new Dictionary<String, String>
        {
            { "www.azlyrics.com", "<html><body><!-- start of lyrics -->\n{0}<br>\n<!-- end of lyrics --></body></html>" },
            { "www.mp3lyrics.org", "<html><body><div><div><span id=gn_lyricsB>{0}</span></div></div></body></html>" },
            { "www.lyrics007.com", "<html><body>Lyrics<br><br><br>{0}<br><br><script></script></body></html>" }
        };

        static void Main(String[] args)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("Serving the songs in {0} on 127.0.0.1:{1}", args[1], args[0]);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                {
                    StreamReader reader = new StreamReader(stream);
                    String requestLine = reader.ReadLine();
                    while (!String.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    byte[] response = Answer(new Uri(requestLine.Split(' ')[1]), args[1]);
                    stream.Write(response, 0, response.Length);
                }
            }
        }

        private static byte[] Answer(Uri url, String folder)
        {
            // azlyrics: /lyrics/artist/title.html, mp3lyrics: /a/artist/title/, lyrics007: /Artist%20Lyrics/Title%20Lyrics.html
            String[] parts = Uri.UnescapeDataString(url.AbsolutePath).Replace(".html", "").Replace(" Lyrics", "").Trim('/').Split('/');
            String song = Key(parts[parts.Length - 2]) + "-" + Key(parts[parts.Length - 1]);
            String file = Directory.GetFiles(folder, "*.txt").FirstOrDefault(f => song == String.Join("-",
                Path.GetFileNameWithoutExtension(f).Split(new[] { " - " }, 2, StringSplitOptions.None).Select(Key)));

            String status = "404 Not Found", body = String.Empty;
            if (file != null && _pages.ContainsKey(url.Host))
            {
                String[] lines = File.ReadAllLines(file);
                if (url.Host == "www.mp3lyrics.org")
                    lines = lines.Select(HttpUtility.HtmlEncode).ToArray();
                status = "200 OK";
                body = String.Format(_pages[url.Host], String.Join("<br>\n", lines));
            }

            byte[] content = Encoding.UTF8.GetBytes(body);
            String head = String.Format("HTTP/1.1 {0}\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n", status, content.Length);
            return Encoding.ASCII.GetBytes(head).Concat(content).ToArray();
        }

        // Letters and digits only, in lower case.
        private static String Key(String name)
        {
            return new String(name.Where(Char.IsLetterOrDigit).ToArray()).ToLowerInvariant();
        }
    }
}
