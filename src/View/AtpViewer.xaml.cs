/*
 * Window code-behind that builds its XAML-defined content and closes itself when its close handler
 * fires.
 */
using System.Windows;

namespace Manager.View
{
    /// <summary>
    /// Логика взаимодействия для AtpViewer.xaml
    /// </summary>
    public partial class AtpViewer
    {
        public AtpViewer()
        {
            InitializeComponent();
        }

        private void CloseClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
