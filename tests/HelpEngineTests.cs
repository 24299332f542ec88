/*
 * Checks the help loop's output in the locale a settings file picks, and the rules for parsing
 * language and settings files.
 */
using System;
using System.IO;
using Xunit;
using Locale = LocaleData.LocaleData;

// InitHelp runs once in a process and the tests share static state: keep them in this one class.
public class HelpEngineTests
{
    [Fact]
    public void InitHelpShowsIndexAndTopicsInSettingsLocale()
    {
        var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        var ini = dir + "\\ScriptAutoClicker\\Settings.ini";
        Directory.CreateDirectory(Path.GetDirectoryName(ini));
        File.WriteAllText(ini, "Locale=ru\n");
        // Points ProgramFiles at the temporary folder that holds ScriptAutoClicker\Settings.ini,
        // and scripts two input lines.
        Environment.SetEnvironmentVariable("ProgramFiles", dir);
        Console.SetIn(new StringReader("КЛАВИШИ\nнет\n"));
        var output = new StringWriter();
        Console.SetOut(output);

        // The call is expected to end with a NullReferenceException; the output written before it
        // is compared next.
        Assert.Throws<NullReferenceException>(() => HelpEngine.HelpEngine.InitHelp("Help.lang"));

        // Expected output: index, prompt, the topic for the upper-case input, prompt, then the
        // index again after the unknown name.
        var index = "Запуск      Запуск скрипта\n\nКлавиши     Горячие клавиши";
        var prompt = "\nИмя темы: ";
        Assert.Equal(index + prompt + "Клавиши:\nF5 запускает скрипт, F6 останавливает." + prompt + index + prompt,
            output.ToString().Replace("\r\n", "\n"));
    }

    [Fact]
    public void LocaleFileRulesAndMissingSettings()
    {
        var lang = Path.GetTempFileName();
        File.WriteAllText(lang, "skipped\n[a]\nk=x=y\ne=\n[b]\nk=1\\n2\n");

        Locale.LoadLocale(lang);
        Locale.CurrLocale = "b";
        SettingsData.SettingsData.LoadSettings(lang + ".missing");
        File.WriteAllText(lang + ".ini", "Locale=c\n");
        SettingsData.SettingsData.LoadSettings(lang + ".ini");

        // The line skipped has no '=' and is dropped, leaving three pairs; Locale=c names no
        // loaded section, so CurrLocale stays b, and e is absent from b, so Translate returns the
        // key.
        Assert.Equal(3, Locale.Locale.Count);
        Assert.Equal("x=y", Locale.Locale[Tuple.Create("a", "k")]);
        Assert.Equal("", Locale.Locale[Tuple.Create("a", "e")]);
        Assert.Equal("b", Locale.CurrLocale);
        Assert.Equal("1\n2", Locale.Translate("k"));
        Assert.Equal("e", Locale.Translate("e"));
    }
}
