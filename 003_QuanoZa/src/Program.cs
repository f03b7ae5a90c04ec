/*
 * Checks whether a WebView2 runtime is available. If it is not, it downloads a setup program from
 * a fixed link into the temp folder, runs it with no window and waits for it to finish. In every
 * case it then asks the shell to open the syridex: URI.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace QuanoZa
{
    class Program
    {
        public static bool IsInstalled
        {
            get
            {
                return WebView2Install.GetInfo().InstallType == InstallType.NotInstalled ? false : true;
            }
        }

        static void Main(string[] args)
        {
            if (!IsInstalled)
            {
                //InstallWebView2Runtime
                string bootStrapperPath = Path.GetTempPath() + "MicrosoftEdgeWebview2Setup.exe";
                Uri remoteUri = new Uri(_webView2BootstrapperLink);
                // Any failure while downloading or running setup is swallowed, so the URI launch
                // below still runs.
                try
                {
                    // Removes any earlier copy left at the same temp path before downloading.
                    if (File.Exists(bootStrapperPath))
                        File.Delete(bootStrapperPath);

                    using (var webClient = new WebClient())
                        webClient.DownloadFile(remoteUri, bootStrapperPath);

                    using (Process process = new Process())
                    {
                        // Shell execution is turned off so that CreateNoWindow applies.
                        // WaitForExit blocks until setup ends, so the launch runs only after it.
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.FileName = bootStrapperPath;
                        process.StartInfo.CreateNoWindow = true;
                        process.Start();
                        process.WaitForExit();
                    }
                }
                catch (Exception)
                {
                }
            }

            Process.Start(new ProcessStartInfo($"syridex:") { UseShellExecute = true });
        }

        private static string _webView2BootstrapperLink = "https://go.microsoft.com/fwlink/p/?LinkId=2124703";
    }
}
