using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Manager.Model.SqlTables;
using Manager.VewModel;

namespace Manager.View
{
    /// <summary>
    /// Lists the requests and the accreditations not yet confirmed; a double click opens one.
    /// </summary>
    public partial class MainWindow
    {
        private readonly MainProcessor _processor = new MainProcessor();

        public MainWindow()
        {
            InitializeComponent();
            Reload();
        }

        /// <summary>
        /// Reads the lists anew; setting DataContext again makes the bindings take the new lists.
        /// </summary>
        private void Reload()
        {
            _processor.Load();
            DataContext = null;
            DataContext = _processor;
        }

        /// <summary>
        /// Opens the window of the item double-clicked as a dialog, then reloads the lists.
        /// </summary>
        private void OpenClick(object sender, MouseButtonEventArgs e)
        {
            Window window;
            switch (((ListBox) sender).SelectedItem)
            {
                case Request request:
                    window = new RequestViewer(request.Id);
                    break;
                case AccreditationDriver driver:
                    window = new CheckDriverWindow(driver);
                    break;
                case AccreditationTruck truck:
                    window = new CheckTruckWindow(truck);
                    break;
                case AccreditationTrailer trailer:
                    window = new CheckTrailerWindow(trailer);
                    break;
                default:
                    return;
            }
            window.ShowDialog();
            Reload();
        }

        private void AtpClick(object sender, RoutedEventArgs e)
        {
            new AtpViewer().ShowDialog();
        }
    }
}
