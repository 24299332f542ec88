using System.IO;

namespace SettingsData
{
    public class SettingsData
    {
        public static void LoadSettings(string fname)
        {
            if (!File.Exists(fname))
                return;
            foreach (var line in File.ReadAllLines(fname))
                if (line.StartsWith("Locale="))
                    LocaleData.LocaleData.CurrLocale = line.Substring(7);
        }
    }
}
