/*
 * Applies the last Locale= line of a settings file whose value names a section LoadLocale already
 * loaded; a missing file or unknown locale leaves CurrLocale unchanged.
 */
using System.IO;
using System.Linq;

namespace SettingsData
{
    public class SettingsData
    {
        public static void LoadSettings(string fname)
        {
            if (!File.Exists(fname))
                return;
            foreach (var line in File.ReadAllLines(fname))
                if (line.StartsWith("Locale=") && LocaleData.LocaleData.Locale.Keys.Any(k => k.Item1 == line.Substring(7)))
                    LocaleData.LocaleData.CurrLocale = line.Substring(7);
        }
    }
}
