/*
 * Wraps the Win32 private profile functions for one INI path given at construction, with Write and
 * Read passing that path to kernel32. Crypt is a separate transform that uses no state.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Splash_Rebirth
{
    class Config
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public string IniPath;

        public Config(string INIPath)
        {
            IniPath = INIPath;
        }
        public void Write(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, IniPath);
        }
        public string Read(string Section, string Key)
        {
            // Longer values come back truncated, because the buffer also holds the terminator, and
            // a missing key reads as an empty string.
            int size = 255;

            StringBuilder stringBuilder = new StringBuilder(size);
            GetPrivateProfileString(Section, Key, "", stringBuilder, size, IniPath);
            return stringBuilder.ToString();
        }

        public string Crypt(string text)
        {
            string result = string.Empty;

            for (int i = 0; i < text.Length; i++)
            {
                // XOR with the same constant reverses itself, so Crypt(Crypt(s)) returns s.
                char c = (char)(text[i] ^ 0x69);

                result += c.ToString();
            }
            return result;
        }
    }
}
