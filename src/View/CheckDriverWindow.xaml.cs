/*
 * Code-behind for a driver check dialog that hands each UI event to a CheckDriver view model built
 * from the given AccreditationDriver and bound as DataContext. Confirm, Delete and Wait call the
 * model and then set DialogResult to true, which closes the dialog and makes ShowDialog return
 * true to its caller. Any close, including those caused by setting DialogResult, passes through
 * the Closing handler, where the model's CheckSave can keep the window open.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Manager.Model.SqlTables;
using Manager.VewModel;

namespace Manager.View
{
    public partial class CheckDriverWindow
    {
        private readonly CheckDriver _checkDriver;

        public CheckDriverWindow(AccreditationDriver driver)
        {
            InitializeComponent();
            _checkDriver = new CheckDriver(driver);
            // The XAML bindings resolve against DataContext, so the model is assigned as soon as
            // the window content exists.
            DataContext = _checkDriver;
        }

        private void ConfirmClick(object sender, RoutedEventArgs e)
        {
            _checkDriver.Confirm();
            // WPF accepts DialogResult only on a window opened with ShowDialog and throws
            // otherwise, so this dialog must be shown modally.
            DialogResult = true;
        }

        private void Delete(object sender, RoutedEventArgs e)
        {
			_checkDriver.Delete();
			DialogResult = true;
		}

        private void SelectNewDocumentType(object sender, SelectionChangedEventArgs e)
        {
            // The combo box index is passed unchanged, so it is -1 when the selection is cleared.
            _checkDriver.NewDocumentType(DocTypeBox.SelectedIndex);
        }

        private void ListToLeft(object sender, RoutedEventArgs e)
        {
            _checkDriver.ListToLeft();
        }

        private void ListToRight(object sender, RoutedEventArgs e)
        {
            _checkDriver.ListToRight();
        }

        private void Wait(object sender, RoutedEventArgs e)
        {
            _checkDriver.Wait();
			DialogResult = true;
		}

        private void SetSurnameEqualClick(object sender, RoutedEventArgs e)
        {
            _checkDriver.SetSurnameEqual();
        }

        private void SetNameEqual(object sender, RoutedEventArgs e)
        {
            _checkDriver.SetNameEqual();
        }

        private void SetMiddlenameEqual(object sender, RoutedEventArgs e)
        {
            _checkDriver.SetMiddlenameEqual();
        }

        private void SetPhone1Equal(object sender, RoutedEventArgs e)
        {
            _checkDriver.SetPhone1Equal();
        }

        private void SetPhone2Equal(object sender, RoutedEventArgs e)
        {
            _checkDriver.SetPhone2Equal();
        }

        private void CheckDriverWindowOnClosing(object sender, CancelEventArgs e)
        {
            // A true result from CheckSave cancels the close. Setting DialogResult raises Closing
            // too, so this check also runs after Confirm, Delete and Wait.
            e.Cancel = _checkDriver.CheckSave();
        }

        /// <summary>
        /// Zooms the license image by its height; a step that would leave it no height is skipped,
        /// since WPF rejects a negative Height and an image of no height gets no more wheel events.
        /// </summary>
        private void License_OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // With a Height of 200, a wheel notch of -120 shrinks the image to 80. The next notch
            // would give -40, so it is skipped.
            var delta = e.Delta;
            if (License.Height + delta > 0)
                License.Height += delta;
        }
    }
}
