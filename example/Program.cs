using System;
using System.Collections.Generic;
using System.Threading;
using WinPrivacyFixLibrary;

namespace Example
{
    /// <summary>
    /// Lists WPAntiSpy's entries, all of them or, given default, paranoid or windows, those of
    /// that preset.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            ManualResetEventSlim done = new ManualResetEventSlim();
            WPAntiSpy antiSpy = new WPAntiSpy();
            antiSpy.InitializationDone += (sender, e) => done.Set();
            done.Wait();

            List<WPAntiSpy.Feature> preset = null;
            if (args.Length > 0)
            {
                switch (args[0])
                {
                    case "default": preset = antiSpy.DefaultFeatures; break;
                    case "paranoid": preset = antiSpy.ParanoidFeatures; break;
                    case "windows": preset = antiSpy.WindowsDefault; break;
                    default:
                        Console.Error.WriteLine("usage: example [default|paranoid|windows]");
                        return 1;
                }
            }
            foreach (ActionObject entry in antiSpy.ActionObjects)
            {
                if (preset != null && !preset.Contains(entry.Feature))
                {
                    continue;
                }
                string line = $"{entry.Feature} {entry.Category} builds {entry.WindowsMin}-{entry.WindowsMax}";
                if (entry.PackageName != null)
                {
                    line += $" package {entry.PackageName}";
                }
                foreach (RegKeyValue value in entry.RegKeyValues)
                {
                    line += $" | {value.KeyPath} {value.ValueName} on={value.OnValue} off={value.OffValue}";
                }
                Console.WriteLine(line);
            }
            return 0;
        }
    }
}
