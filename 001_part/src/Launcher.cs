/*
 * Starts the main executable from a subfolder beside this launcher, showing an error box instead
 * when that file is missing or the start throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

internal class Launcher {
    [STAThread]
    private static void Main() {
        try {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string gui = Path.Combine(baseDirectory, "アプリ本体");
            string appExe = Path.Combine(gui, "動画・音声変換.exe");
            if (!File.Exists(appExe)) {
                MessageBox.Show("アプリ本体が見つかりません。アプリ本体フォルダを移動・削除せず、ルートの動画・音声変換.exeから起動してください。", "動画・音声変換", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ProcessStartInfo info = new ProcessStartInfo(appExe);
            // Sets the subfolder as working directory, so relative paths in the started app
            // resolve there rather than where the launcher was run.
            info.WorkingDirectory = gui;
            info.UseShellExecute = true;
            Process.Start(info);
        } catch (Exception exception) {
            MessageBox.Show(exception.Message, "動画・音声変換", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
