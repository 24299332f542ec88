/*
 * Loads [section] headers and key=value lines into a static table keyed by section and key;
 * translation reads the current locale's section and falls back to the key.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LocaleData
{
    public class LocaleData
    {
        public static Dictionary<Tuple<string, string>, string> Locale;
        public static string CurrLocale = "en";

        public static void LoadLocale(string fname)
        {
            Locale = new Dictionary<Tuple<string, string>, string>();
            // Pairs that come before any header fall under the empty section name.
            var name = "";
            foreach (var line in File.ReadAllLines(fname))
            {
                var i = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                    name = line.Substring(1, line.Length - 2);
                else if (i >= 0)
                    Locale[Tuple.Create(name, line.Substring(0, i))] = line.Substring(i + 1).Replace("\\n", "\n");
            }
        }

        public static string Translate(string key)
        {
            return Locale.TryGetValue(Tuple.Create(CurrLocale, key), out var s) ? s : key;
        }
    }
}
