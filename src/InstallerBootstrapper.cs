using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal static class InstallerBootstrapper
{
    [STAThread]
    private static int Main()
    {
        string baseDir = AppDomain.CurrentDomain.BaseDirectory;
        string payloadDir = baseDir.TrimEnd(Path.DirectorySeparatorChar);
        string logPath = Path.Combine(Path.GetTempPath(), "GalvaBex-install.log");

        try
        {
            string systemRoot = Environment.GetFolderPath(Environment.SpecialFolder.System);
            string powershell = Path.Combine(systemRoot, "WindowsPowerShell\\v1.0\\powershell.exe");
            ProcessStartInfo startInfo = new ProcessStartInfo(powershell);
            startInfo.Arguments = "-NoLogo -NoProfile -NonInteractive -STA -WindowStyle Hidden -ExecutionPolicy Bypass -File " + Quote(Path.Combine(payloadDir, "install.ps1")) + " -PayloadDir " + Quote(payloadDir) + " -LogPath " + Quote(logPath);
            if (Environment.GetEnvironmentVariable("GALVABEX_AUTO_UPDATE") == "1") startInfo.Arguments += " -AutoUpdate";
            startInfo.WorkingDirectory = payloadDir;
            startInfo.UseShellExecute = false;
            startInfo.CreateNoWindow = true;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            using (Process process = Process.Start(startInfo))
            {
                process.WaitForExit();
                if (process.ExitCode != 0) MessageBox.Show("GalvaBex setup failed. Details: " + logPath, "GalvaBex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return process.ExitCode;
            }
        }
        catch (Exception exception)
        {
            MessageBox.Show(exception.Message, "GalvaBex", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 1;
        }
    }
    private static string Quote(string value) { return "\"" + value.Replace("\"", "\\\"") + "\""; }
}
