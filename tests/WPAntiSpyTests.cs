using System;
using System.IO;
using System.Linq;
using System.Threading;
using WinPrivacyFixLibrary;
using Xunit;

// Pshell's state is static, so no two tests may construct WPAntiSpy at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinPrivacyFixLibrary.Tests
{
    public class WPAntiSpyTests
    {
        /// <summary>
        /// Constructs WPAntiSpy with ProgramFiles pointing at programFiles and waits for
        /// InitializationDone, so that no package thread outlives its test.
        /// </summary>
        private static WPAntiSpy Construct(string programFiles)
        {
            Environment.SetEnvironmentVariable("ProgramFiles", programFiles);
            ManualResetEventSlim done = new ManualResetEventSlim();
            WPAntiSpy antiSpy = new WPAntiSpy();
            antiSpy.InitializationDone += (sender, e) => done.Set();
            Assert.True(done.Wait(TimeSpan.FromSeconds(60)), "InitializationDone did not fire");
            return antiSpy;
        }

        private static string TempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void CatalogHoldsTelemetryAndWindows11Entries()
        {
            WPAntiSpy antiSpy = Construct(TempFolder());

            ActionObject telemetry = antiSpy.ActionObjects.Single(a => a.Feature == WPAntiSpy.Feature.telemetry && a.RegKeyValues.Count == 4);
            Assert.All(telemetry.RegKeyValues, v => Assert.Equal("AllowTelemetry", v.ValueName));
            Assert.Equal((0, 15063), (telemetry.WindowsMin, telemetry.WindowsMax));
            ActionObject[] windows11 = antiSpy.ActionObjects.Where(a => a.Feature.ToString().StartsWith("Win11_")).ToArray();
            Assert.NotEmpty(windows11);
            Assert.All(windows11, a => Assert.Equal(22000, a.WindowsMin));
            Assert.All(antiSpy.ActionObjects.SelectMany(a => a.RegKeyValues).Where(v => v.ValueName != null),
                v => Assert.Equal(v.ValueName.Trim(), v.ValueName));
        }

        [Fact]
        public void PresetsNameFeaturesThatHaveEntries()
        {
            WPAntiSpy antiSpy = Construct(TempFolder());

            foreach (WPAntiSpy.Feature feature in antiSpy.DefaultFeatures.Concat(antiSpy.ParanoidFeatures).Concat(antiSpy.WindowsDefault))
            {
                Assert.Contains(antiSpy.ActionObjects, a => a.Feature == feature);
            }
            Assert.Empty(antiSpy.DefaultFeatures.Except(antiSpy.ParanoidFeatures));
        }

        [Fact]
        public void EachInstalledPackageGetsOneAppEntry()
        {
            string programFiles = TempFolder();
            foreach (string package in new[] { "Microsoft.WindowsCalculator_11.2210.0.0_x64__8wekyb3d8bbwe",
                "Microsoft.VCLibs.140.00_14.0.33519.0_x64__8wekyb3d8bbwe", "Microsoft.VCLibs.140.00_14.0.33519.0_x86__8wekyb3d8bbwe" })
            {
                Directory.CreateDirectory(Path.Combine(programFiles, "WindowsApps", package));
            }

            WPAntiSpy antiSpy = Construct(programFiles);

            ActionObject[] apps = antiSpy.ActionObjects.Where(a => a.Feature == WPAntiSpy.Feature.APP).ToArray();
            Assert.Equal(new[] { "Microsoft.VCLibs.140.00", "Microsoft.WindowsCalculator" }, apps.Select(a => a.PackageName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.All(apps, a => Assert.Equal(ActionObject.CategoryType.App, a.Category));
        }

        [Fact]
        public void NoPackageFolderAddsNoAppEntry()
        {
            WPAntiSpy antiSpy = Construct(TempFolder());

            Assert.DoesNotContain(antiSpy.ActionObjects, a => a.Feature == WPAntiSpy.Feature.APP);
        }

        [Fact]
        public void PrivilegesAreRaisedAndLowered()
        {
            Permissions.SetPrivileges(true);
            Permissions.SetPrivileges(false);
        }
    }
}
