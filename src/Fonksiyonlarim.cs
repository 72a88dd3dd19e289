/*
 * Stores screen coordinates and an image-search threshold as public fields for callers to set and
 * read. Three independent helpers sit beside them: one shows a downloaded page in a WebBrowser,
 * one starts an executable and returns 1 or 0, and one appends timestamped lines to a log file;
 * they share no state.
 */
using GoogleSearchBot;
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;
using static System.Net.Mime.MediaTypeNames;

namespace CppCLRWinformsProjekt
{
    public class Fonksiyonlarim
    {
        public string LoginSearchX;
        public string LoginSearchY;
        public string Search1PhotosX;
        public string Search1PhotosY;
        public string ServerListX;
        public string ServerListY;
        public string InventoryWeaponX;
        public string InventoryWeaponY;



        /// <summary>
        /// Only the inventory weapon position has int copies, and nothing here keeps them in step
        /// with the string fields.
        /// </summary>
        public int InventoryWeaponXint;
        public int InventoryWeaponYint;
        public string SearchNormalizeStringX;
        public string SearchNormalizeStringY;
        public string InvWeapon2X;
        public string InvWeapon2Y;
        public string MagicWeaponX;
        public string MagicWeaponY;
        public bool IsVerticalSlots;



        public float LoginIMGSearch = 0.50f;
        public void UpdateWeb(WebBrowser webBrowser)
        {
            WebClient client = new WebClient();
            try
            {

                string url = Environment.GetEnvironmentVariable("UPDATE_URL") ?? "https://updates.example/Update/update_html.php";
                byte[] data = client.DownloadData(url);
                // The response bytes are decoded as UTF-8 whatever charset the server declares,
                // then set as the browser's document text.
                string html = System.Text.Encoding.UTF8.GetString(data);

                // Belge metnini yenile
                webBrowser.DocumentText = html;

            }
            catch (Exception)
            {

            }
            client.Dispose();

        }


        public int StartProgramFromPath(string programPath)
        {
            Process process = new Process();
            process.StartInfo.FileName = programPath;
            process.StartInfo.CreateNoWindow = true;
            // The path is run directly as an executable rather than through file associations.
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.WindowStyle = ProcessWindowStyle.Minimized;



            try
            {
                process.Start();
                process.Dispose();
                // Returns 1 once the process starts, without waiting for it to exit.
                return 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Launcher.exe başlatılırken bir hata oluştu:\n" + ex.Message, "by jdoe", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return 0;
            }

        }

        public void LogError(string message)
        {
            // The relative path puts the file in the current working directory; true appends,
            // creating the file if missing.
            StreamWriter writer = new StreamWriter("error_log.txt", true);
            writer.WriteLine(DateTime.Now.ToString() + ": " + message);
            writer.Close();
        }


    }
}
