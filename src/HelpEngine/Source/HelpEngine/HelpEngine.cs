/*
 * Builds a console help index from the loaded locale table and then answers topic lookups until
 * the process is closed. InitHelp loads the locale named by the argument and the settings file,
 * then calls Load, then WriteHelp. Load gathers index names from the current locale's "H|" keys
 * and builds HelpText as padded name and description lines. It fills Topics with lowercase names
 * mapped to their "T|" text, sizes the console to fit the largest text and prints the index.
 * WriteHelp needs Load to have filled Topics and HelpText first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace HelpEngine
{
    [HelpTag]
    public class HelpEngine
    {
        public static string HelpText;
        public static Dictionary<string, string> Topics = new Dictionary<string, string>();

        public static void Load()
        {
            var indexNames = new List<string>();
            foreach (var v in LocaleData.LocaleData.Locale)
            {
                // The else pairs with the inner if, so a current-locale entry without the "H|"
                // prefix but with an empty value becomes an empty name, which later prints as a
                // blank separator line.
                if (v.Key.Item1 == LocaleData.LocaleData.CurrLocale)
                    if (v.Key.Item2.StartsWith("H|"))
                        indexNames.Add(v.Key.Item2.Substring(2));
                    else if (v.Value == "")
                        indexNames.Add("");
            }

            // The name column is the longest name plus 5; with "Click" as longest it is 10, so
            // "Run" gets 7 spaces of padding.
            var keyMax = indexNames.Max(k => k.Length) + 5;
            var sb = new StringBuilder();
            var width = 1;
            foreach (var k in indexNames)
            {
                if (k == "")
                    sb.AppendLine();
                else
                {
                    var l = sb.Length;
                    sb.Append(k);
                    sb.Append(' ', keyMax - k.Length);
                    sb.AppendLine(LocaleData.LocaleData.Translate("H|" + k));
                    width = PABCSystem.PABCSystem.Max(width, sb.Length - l - 1);
                    // Topics.Add throws if two names differ only in case.
                    Topics.Add(k.ToLower(), LocaleData.LocaleData.Translate("T|" + k));
                }
            }
            // Trims the last character of the final line break so the index does not end on an
            // empty line.
            sb.Length--;
            HelpText = sb.ToString();

            var height = indexNames.Count;

            Topics["%EnterName"] = LocaleData.LocaleData.Translate("%EnterName");

            LocaleData.LocaleData.Locale = null;

            var topicWidth = Topics.Values.Max(s => s.Split('\n').Max(k => k.Length));
            var topicHeight = Topics.Values.Max(s => s.Count(c => c == '\n') + 1);
            var w = PABCSystem.PABCSystem.Max(width, topicWidth);
            Console.WindowWidth = w;
            // Fits the taller of the index and the longest topic, plus the prompt's own lines.
            Console.WindowHeight = Math.Max(height, topicHeight) + Topics["%EnterName"].Count(c => c == '\n') + 1;
            Console.BufferWidth = w;
            Console.BufferHeight = Console.WindowHeight;

            PABCSystem.PABCSystem.Write(HelpText);
        }

        public static void WriteHelp()
        {
            while (true)
            {
                PABCSystem.PABCSystem.Write(Topics["%EnterName"]);
                // Lowercasing matches the lowercase keys stored in Load, and an unknown name
                // reprints the whole index.
                var s = PABCSystem.PABCSystem.ReadlnString().ToLower();
                Console.Clear();
                if (Topics.ContainsKey(s))
                    PABCSystem.PABCSystem.Write(Topics[s]);
                else
                    PABCSystem.PABCSystem.Write(HelpText);
            }
        }

        public static void InitHelp(string htg)
        {
            LocaleData.LocaleData.LoadLocale(htg);
            SettingsData.SettingsData.LoadSettings(Environment.GetEnvironmentVariable("ProgramFiles") + "\\ScriptAutoClicker\\Settings.ini");
            Load();
            WriteHelp();
        }

        public static void Main(string[] args)
        {
            InitHelp(args[0]);
        }
    }

    public class HelpTagAttribute : Attribute
    {
    }
}
