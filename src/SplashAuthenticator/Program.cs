using Splash_Rebirth;
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;

namespace SplashAuthenticator
{
    class Program
    {
        static void Main(string[] args)
        {
            string[] arguments = Environment.GetCommandLineArgs();

            // Starts at 1 because index 0 holds the executable path.
            for (int i = 1; i < arguments.Length; i++)
            {
                string arg = arguments[i];
                Match match = Regex.Match(arg, "^Splash_Rebirth:\\/\\/\"?(.*?)\"?$");
                if (!match.Success)
                {
                    continue;
                }
                GroupCollection groups = match.Groups;
                string server = groups[1].ToString();
                Console.WriteLine(server);

                Process[] processes = Process.GetProcessesByName("IGWEL");

                for (int j = 0; j < processes.Length; j++)
                {
                    Process process = processes[j];

                    string dir = Path.GetDirectoryName(process.MainModule.FileName);
                    Config config = new Config(dir + "\\Forklift.ini");
                    config.Write("Values", "server", server);
                }
            }
        }
    }
}
