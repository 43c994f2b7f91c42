/*
 * Starts the WPF application on an STA thread with MainWindow shown.
 */
using System;
using System.Windows;

namespace ScienceHost
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            new Application().Run(new MainWindow());
        }
    }
}
