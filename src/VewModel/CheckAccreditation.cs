using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Dapper;
using Manager.Model;
using Manager.Model.SqlTables;

namespace Manager.VewModel
{
    /// <summary>
    /// What the driver, truck and trailer checks share: the row under check, whether a change is
    /// unsaved, saving the manager's marks with a status, and deleting the row. The table is the
    /// row class's name.
    /// </summary>
    public abstract class CheckAccreditation<T> : INotifyPropertyChanged where T : Accreditation
    {
        private readonly string _update;
        private bool _changed;

        /// <param name="columns">The columns of the manager's marks beside DocumentType.</param>
        protected CheckAccreditation(T row, params string[] columns)
        {
            Row = row;
            _update = $"UPDATE {typeof(T).Name} SET " +
                      string.Join(", ", columns.Concat(new[] {"DocumentType", "Status"}).Select(c => $"{c} = @{c}")) +
                      " WHERE Id = @Id";
        }

        /// <summary>
        /// The row the window shows.
        /// </summary>
        public T Row { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// -1 means no type; the pick the window makes when it shows the row's own type is no change.
        /// </summary>
        public void NewDocumentType(int index)
        {
            if (Row.DocumentType != index)
                Change(row => row.DocumentType = index);
        }

        public void Confirm()
        {
            Save(AccreditationStatus.Confirmed);
        }

        public void Wait()
        {
            Save(AccreditationStatus.Waiting);
        }

        public void Delete()
        {
            using (var connection = DataBase.Connect())
                connection.Execute($"DELETE FROM {typeof(T).Name} WHERE Id = @Id", Row);
            _changed = false;
        }

        /// <summary>
        /// True while a change is unsaved.
        /// </summary>
        public bool CheckSave()
        {
            return _changed;
        }

        /// <summary>
        /// Applies a change to the row, marks it unsaved and tells the window.
        /// </summary>
        protected void Change(Action<T> change)
        {
            change(Row);
            _changed = true;
            OnPropertyChanged(nameof(Row));
        }

        protected void OnPropertyChanged([CallerMemberName] string name = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        private void Save(AccreditationStatus status)
        {
            Row.Status = status;
            using (var connection = DataBase.Connect())
                connection.Execute(_update, Row);
            _changed = false;
        }
    }
}
