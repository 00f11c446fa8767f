/*
 * Starts electron-runtime.exe beside this launcher, showing an error dialog if it is missing or
 * the start throws; the launcher does not wait for it to exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

class InnerLauncher
{
    [STAThread]
    static void Main()
    {
        try
        {
            // Taken from the launcher's own folder rather than the current directory, so starting
            // it from elsewhere still finds the runtime.
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string appExe = Path.Combine(baseDir, "electron-runtime.exe");
            if (!File.Exists(appExe))
            {
                MessageBox.Show(
                    "アプリ実行本体が見つかりません。アプリ本体フォルダの構成を変更せず、ルートの動画・音声変換.exeから起動してください。",
                    "動画・音声変換",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            ProcessStartInfo psi = new ProcessStartInfo(appExe);
            psi.WorkingDirectory = baseDir;
            psi.UseShellExecute = true;
            Process.Start(psi);
        }
        catch (Exception exc)
        {
            MessageBox.Show(
                exc.Message,
                "動画・音声変換",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }
    }
}
