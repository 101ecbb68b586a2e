/*
 * Starts the application: enables visual styles, then runs BlankCameraForm's message loop until
 * that form closes.
 */
using System;
using System.Windows.Forms;

namespace BlankCamera
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new BlankCameraForm());
        }
    }
}
