/*
 * Code-behind for a truck check window that builds a CheckTruck view model from the given
 * AccreditationTruck and binds it as DataContext. It passes button clicks and the selected indices
 * of the trailer-type and document-type boxes to that model. A close is cancelled whenever the
 * model's CheckSave returns true.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Manager.Model.SqlTables;
using Manager.VewModel;

namespace Manager.View
{
    /// <summary>
    ///     Логика взаимодействия для CheckTruckWindow.xaml
    /// </summary>
    public partial class CheckTruckWindow
    {
        private readonly CheckTruck _checkTruck;

        public CheckTruckWindow(AccreditationTruck truck)
        {
            InitializeComponent();
            _checkTruck = new CheckTruck(truck);
            DataContext = _checkTruck;
        }

        private void ConfirmClick(object sender, RoutedEventArgs e)
        {
            // No DialogResult is set here, so confirming leaves the window open until it is
            // closed.
            _checkTruck.Confirm();
        }

        private void Delete(object sender, RoutedEventArgs e)
        {
            _checkTruck.Delete();
        }

        private void SelectTrailerType(object sender, SelectionChangedEventArgs e)
        {
            _checkTruck.NewTrailerType(TypeBox.SelectedIndex);
        }

        private void SelectDocumentType(object sender, SelectionChangedEventArgs e)
        {
            _checkTruck.NewDocumentType(DocBox.SelectedIndex);
        }

        private void Wait(object sender, RoutedEventArgs e)
        {
            _checkTruck.Wait();
        }
        
		private void CheckTruckWindowOnClosing(object sender, CancelEventArgs e)
		{
            // Closing fires on every close path, including the title-bar button, so the model's
            // check cannot be bypassed.
            e.Cancel = _checkTruck.CheckSave();
        }
    }
}
