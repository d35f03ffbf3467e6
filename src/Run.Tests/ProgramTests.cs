/*
 * Runs Run.exe under Mono in a fresh temporary folder, then checks what it prints and which SQLite
 * build ends up as Common\System.Data.SQLite.dll. Start writes each requested build with its own
 * suffix as the file text, so the copy's content shows which build was copied.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Run.Tests
{
    public class ProgramTests
    {
        // Новая папка Слововеба: Run.exe, SlovoebWPF.exe и Common\System.Data.SQLite{build}.dll с текстом build;
        // Run.exe запускается в ней под Mono, его вывод читается до конца
        static string Start(bool x64, out string copy, params string[] builds)
        {
            var dir = Directory.CreateTempSubdirectory().FullName;
            foreach (var name in new[] { "Run.exe", "SlovoebWPF.exe" })
                File.Copy(Path.Combine(AppContext.BaseDirectory, name), Path.Combine(dir, name));
            var common = Directory.CreateDirectory(Path.Combine(dir, "Common")).FullName;
            foreach (var build in builds)
                File.WriteAllText(Path.Combine(common, $"System.Data.SQLite{build}.dll"), build);
            copy = Path.Combine(common, "System.Data.SQLite.dll");
            var info = new ProcessStartInfo("mono", "Run.exe") { WorkingDirectory = dir, RedirectStandardInput = true, RedirectStandardOutput = true };
            info.Environment["MONO_IOMAP"] = "all";
            // The platform is chosen through ProgramFiles(x86): "1" for x64, null for x86.
            info.Environment["ProgramFiles(x86)"] = x64 ? "1" : null;
            using var process = Process.Start(info);
            // Closing input means any read by Run.exe ends at once instead of waiting on the test.
            process.StandardInput.Close();
            return process.StandardOutput.ReadToEnd();
        }

        [Theory]
        [InlineData(true, "-x64")]
        [InlineData(false, "-x86")]
        public void CopiesStationBuildAndStartsSlovoeb(bool x64, string build)
        {
            Assert.Contains("SlovoebWPF запущен", Start(x64, out var copy, "-x64", "-x86"));
            Assert.Equal(build, File.ReadAllText(copy));
        }

        [Fact]
        public void KeepsExistingCopy()
        {
            // The empty build name writes System.Data.SQLite.dll itself with empty text, so an
            // unchanged empty copy shows the existing file was not overwritten.
            Assert.Contains("SlovoebWPF запущен", Start(true, out var copy, "-x64", ""));
            Assert.Equal("", File.ReadAllText(copy));
        }

        [Theory]
        [InlineData(true, "-x64", "-x86")]
        [InlineData(false, "-x86", "-x64")]
        public void ReportsMissingBuild(bool x64, string missing, string present)
        {
            // Only the other platform's build exists, so the whole trimmed output must be the
            // missing-file message and no copy may appear.
            Assert.Equal($"Не найден файл System.Data.SQLite{missing}.dll", Start(x64, out var copy, present).Trim());
            Assert.False(File.Exists(copy));
        }
    }
}
