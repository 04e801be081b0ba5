/*
 * Two xUnit tests check the authenticator: one runs the built program against a running client
 * copy and checks its output and the settings file beside that copy, the other checks that Crypt
 * round-trips text.
 */
using Splash_Rebirth;
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SplashAuthenticator.Tests
{
    public class Tests
    {
        [Fact]
        public void LinkWritesServerBesideRunningClient()
        {
            string dir = Directory.CreateTempSubdirectory().FullName;
            // A fresh temp directory holds the copied client, so the Forklift.ini read below can
            // only come from this run.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "IGWEL"), Path.Combine(dir, "IGWEL"));
            Process client = Process.Start(Path.Combine(dir, "IGWEL"));

            try
            {
                ProcessStartInfo info = new ProcessStartInfo("dotnet");
                info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "SplashAuthenticator.dll"));
                // The quotes around the host are expected to be gone from both the printed output
                // and the stored server value.
                info.ArgumentList.Add("Splash_Rebirth://\"play.example.net\"");
                info.ArgumentList.Add("--help");
                info.RedirectStandardOutput = true;
                Process program = Process.Start(info);
                string output = program.StandardOutput.ReadToEnd();
                program.WaitForExit();

                Assert.Equal("play.example.net" + Environment.NewLine, output);
                Config config = new Config(Path.Combine(dir, "Forklift.ini"));
                Assert.Equal("play.example.net", config.Read("Values", "server"));
                // The argument gives no port, so port is expected to read back empty.
                Assert.Equal("", config.Read("Values", "port"));
            }
            finally
            {
                // Killing the client in finally stops it from outliving a failed assertion.
                client.Kill();
                client.WaitForExit();
            }
        }

        [Fact]
        public void CryptXorsEachChar()
        {
            Config config = new Config("");

            Assert.Equal("(", config.Crypt("A"));
            Assert.Equal("play.example.net", config.Crypt(config.Crypt("play.example.net")));
        }
    }
}
