/*
 * A WPF window whose constructor only sets its title bar text.
 */
using System.Windows;

namespace Torribex.Launcher
{
    public class MainWindow : Window
    {
        public MainWindow()
        {
            Title = "Torribex Launcher";
        }
    }
}
