/*
 * Starts a WPF application and opens one window whose content is MainPage.
 */
using System;
using System.Windows;

namespace SilverlightApplication1
{
    public static class App
    {
        [STAThread]
        private static void Main()
        {
            new Application().Run(new Window { Content = new MainPage() });
        }
    }
}
