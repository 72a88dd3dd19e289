/*
 * Builds a window filled by a browser control, passes that control to Fonksiyonlarim.UpdateWeb,
 * tries to start each command-line path, then runs the window's message loop.
 */
using CppCLRWinformsProjekt;
using System;
using System.Windows.Forms;

namespace GoogleSearchBot
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Form form = new Form();
            WebBrowser webBrowser = new WebBrowser();
            webBrowser.Dock = DockStyle.Fill;
            form.Controls.Add(webBrowser);
            Fonksiyonlarim fonksiyonlarim = new Fonksiyonlarim();

            // Güncelleme sayfasını ana pencerede göster
            fonksiyonlarim.UpdateWeb(webBrowser);

            foreach (string path in args)
            {
                // A return of 0 marks a failed start; that path is logged and the loop moves on to
                // the next one.
                if (fonksiyonlarim.StartProgramFromPath(path) == 0)
                {
                    fonksiyonlarim.LogError("Program başlatılamadı: " + path);
                }
            }

            // Blocks until the form closes, so every launch attempt runs before the message loop
            // starts.
            Application.Run(form);
        }
    }
}
