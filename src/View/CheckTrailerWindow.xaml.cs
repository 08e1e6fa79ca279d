/*
 * Code-behind for a trailer check window that wraps the given AccreditationTrailer in a
 * CheckTrailer view model, binds it as DataContext, and passes confirm, delete and document-type
 * selection to it. These handlers never set DialogResult, so the window stays open after each of
 * them.
 */
using System.Windows;
using System.Windows.Controls;
using Manager.Model.SqlTables;
using Manager.VewModel;

namespace Manager.View
{
    public partial class CheckTrailerWindow
    {
        private readonly CheckTrailer _checkTrailer;

        public CheckTrailerWindow(AccreditationTrailer trailer)
        {
            InitializeComponent();
            _checkTrailer = new CheckTrailer(trailer);
            DataContext = _checkTrailer;
        }

        private void ConfirmClick(object sender, RoutedEventArgs e)
        {
            _checkTrailer.Confirm();
        }

        private void Delete(object sender, RoutedEventArgs e)
        {
            _checkTrailer.Delete();
        }

        private void SelectNewDocumentType(object sender, SelectionChangedEventArgs e)
        {
            _checkTrailer.NewDocumentType(DocTypeBox.SelectedIndex);
        }
    }
}
