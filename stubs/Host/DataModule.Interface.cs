// Stand-in for the host application's data module interface library, written from the callers in
// this project: the model's tables by name and the m_Selection table of stored selections.
using System.Collections.Generic;

namespace LANNOLOR.Amelia.DataModule.Interface.Services
{
    /// <summary>
    /// The tables of the open model, by name.
    /// </summary>
    public interface IDataTableContainer
    {
        IMUTable this[string tableName] { get; }

        void BeginTransaction();

        void EndTransaction();
    }

    /// <summary>
    /// A table of model elements.
    /// </summary>
    public interface IMUTable
    {
        /// <summary>
        /// The ids of the table's elements, in a new list.
        /// </summary>
        List<string> GetMUIDs();
    }

    /// <summary>
    /// The m_Selection table: rows of (selection name, table name, MUID).
    /// </summary>
    public interface IMSSelectionTable : IMUTable
    {
        void SaveSelection(string selectionID, string tableName, List<string> muids);

        List<string> GetSelectionForTable(string selectionID, string tableName);

        List<string> GetTablesInSelection(string selectionID);

        List<string> GetSelectionList();

        void DeleteSelection(string selectionID);

        void DeleteSelectionItem(string selectionID, string tableName, string muid);

        void RenameSelection(string oldName, string newName);

        /// <summary>
        /// Adds to the selection the elements of a selection file, one "table;MUID" a line.
        /// </summary>
        void ImportSelection(string fileName, string selectionID);
    }
}

namespace LANNOLOR.Amelia.DataModule.Interface.EventArgs
{
    /// <summary>
    /// Arguments of the "DbTableSynchronizing" topic.
    /// </summary>
    public class DbCmdEventArgs : System.EventArgs
    {
    }
}
