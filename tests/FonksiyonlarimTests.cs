/*
 * Tests Fonksiyonlarim with xUnit: launch results, appending to the error log and the update
 * request. All three tests share one instance and change process-wide state, namely the current
 * directory and the UPDATE_URL environment variable.
 */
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
            // A path that starts successfully returns 1.
            Assert.Equal(1, fonksiyonlarim.StartProgramFromPath("/bin/true"));

            // Hata penceresi modal: açılınca kapat
            Timer timer = new Timer();
            // The failing launch shows a modal error window that blocks the call; on each tick the
            // timer closes the first open form so the call can return 0.
            timer.Tick += (s, e) => { if (Application.OpenForms.Count > 0) Application.OpenForms[0].Close(); };
            timer.Start();
            Assert.Equal(0, fonksiyonlarim.StartProgramFromPath("/yok/Launcher.exe"));
            timer.Stop();
        }

        [Fact]
        public void LogError()
        {
            // A fresh temporary directory means error_log.txt starts absent and ends up holding
            // only the two lines written here.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            fonksiyonlarim.LogError("birinci");
            fonksiyonlarim.LogError("ikinci");
            string[] lines = File.ReadAllLines("error_log.txt");
            Assert.Equal(2, lines.Length);
            // The second line shows that entries are appended in call order.
            Assert.EndsWith(": ikinci", lines[1]);
        }

        [Fact]
        public void UpdateWeb()
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8731/");
            listener.Start();
            // Answers exactly one request on a background thread and returns its method and path
            // for the assertions below.
            Task<string> istek = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                context.Response.Close(System.Text.Encoding.ASCII.GetBytes("<p>"), false);
                return context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
            });
            Environment.SetEnvironmentVariable("UPDATE_URL", "http://127.0.0.1:8731/Update/update_html.php");
            fonksiyonlarim.UpdateWeb(new WebBrowser());
            Assert.True(istek.Wait(10000));
            Assert.Equal("GET /Update/update_html.php", istek.Result);
            listener.Close();

            // Sunucu kapalıyken sessiz kalır
            fonksiyonlarim.UpdateWeb(new WebBrowser());
            // Cleared so that later code does not read the URL of the closed listener.
            Environment.SetEnvironmentVariable("UPDATE_URL", null);
        }
    }
}
