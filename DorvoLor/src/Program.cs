/*
 * Starts the Windows Forms application on a single-threaded apartment thread and runs the main
 * form until it closes.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using DorvoLor.Lib;

internal static class Program
{
    [STAThread]
    private static void Main()
    {            
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);            
        Application.Run(new MainForm());
    }
}
