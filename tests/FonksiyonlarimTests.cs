using CppCLRWinformsProjekt;
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace GoogleSearchBot.Tests
{
    public class FonksiyonlarimTests
    {
        Fonksiyonlarim fonksiyonlarim = new Fonksiyonlarim();

        [Fact]
        public void StartProgramFromPath()
        {
            Assert.Equal(1, fonksiyonlarim.StartProgramFromPath("/bin/true"));

            // Hata penceresi modal: açılınca kapat
            Timer timer = new Timer();
            timer.Tick += (s, e) => { if (Application.OpenForms.Count > 0) Application.OpenForms[0].Close(); };
            timer.Start();
            Assert.Equal(0, fonksiyonlarim.StartProgramFromPath("/yok/Launcher.exe"));
            timer.Stop();
        }

        [Fact]
        public void LogError()
        {
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            fonksiyonlarim.LogError("birinci");
            fonksiyonlarim.LogError("ikinci");
            string[] lines = File.ReadAllLines("error_log.txt");
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(": ikinci", lines[1]);
        }
    }
}
