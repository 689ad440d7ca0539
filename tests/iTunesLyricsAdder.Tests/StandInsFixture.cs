using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace iTunesLyricsAdder.Tests
{
    // Starts the lyrics sites stand-in on a free port, with a temporary folder of lyrics, as the program's http_proxy,
    // and puts first on the PATH an xdg-open that copies the log it is asked to open to opened.txt.
    public class StandInsFixture : IDisposable
    {
        public const String DancingQueen = "You can dance\nYou can jive";
        public const String DontStopMeNow = "Don't stop me now\nRock & roll";

        private readonly Process _process;

        /// <summary>
        /// This is a class fixture, so it runs once for all tests of MainFormTests.
        /// </summary>
        public StandInsFixture()
        {
            String folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "ABBA - Dancing Queen.txt"), DancingQueen);
            File.WriteAllText(Path.Combine(folder, "Queen - Don't Stop Me Now.txt"), DontStopMeNow);

            // Port 0 lets the system choose a free port. The listener is stopped so that the child
            // process can bind the port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            String exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LyricsSites.exe");
            _process = Process.Start(new ProcessStartInfo("mono", String.Format("\"{0}\" {1} \"{2}\"", exe, port, folder))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            _process.StandardOutput.ReadLine(); // it listens once it says so
            // This is set in this process, so the form, which runs in the same process, sends its
            // requests to the local server.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);

            // cp writes opened.txt relative to the script's current directory, which is the test's
            // work folder.
            File.WriteAllText(Path.Combine(folder, "xdg-open"), "#!/bin/sh\ncp \"$1\" opened.txt\n");
            Process.Start("chmod", "+x \"" + Path.Combine(folder, "xdg-open") + "\"").WaitForExit();
            // This folder is put first so that this xdg-open is found before any other. The colon
            // is the Unix separator.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public void Dispose()
        {
            _process.Kill();
        }
    }
}
