/*
 * Runs a Windows Forms message loop with no main form after enabling visual styles, and the
 * settings handler shows the changed setting's name in a message box.
 */
using System;
using System.Windows.Forms;
using static DorvoLor.Wrapper.Host;

internal static class AppStartup {
  [STAThread]
  private static void Main() {
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    Application.Run();
  }

  public static void HandleSettingsChanged(object sender, PSSettingsChangedEventArgs e) {
    MessageBox.Show(e.SettingName);
  }
}
