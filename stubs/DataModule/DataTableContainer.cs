// Stand-in for the host application's data module, which keeps the model in a database: here the
// model's tables live in a System.Data.DataSet read from a model file (DataSet XML) and written back
// to it on each commit. Each element table has a MUID column; m_Selection has the columns
// SelectionID, TableName and MUID.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using LANNOLOR.Amelia.DataModule.Interface.Services;

namespace LANNOLOR.Amelia.DataModule
{
    public class DataTableContainer : IDataTableContainer
    {
        private readonly string _fileName;
        private DataSet _dataSet;
        private int _transactionDepth;

        public DataTableContainer(string fileName)
        {
            _fileName = fileName;
            Reload();
        }

        /// <summary>
        /// The element table of that name (empty when the model has no rows for it), or the
        /// IMSSelectionTable for "m_Selection".
        /// </summary>
        public IMUTable this[string tableName]
        {
            get { return tableName == "m_Selection" ? new SelectionTable(this, tableName) : new ElementTable(this, tableName); }
        }

        /// <summary>
        /// Reads the model file again, in place of what is held.
        /// </summary>
        public void Reload()
        {
            var dataSet = new DataSet("Model");
            dataSet.ReadXml(_fileName);
            if (!dataSet.Tables.Contains("m_Selection"))
                dataSet.Tables.Add("m_Selection");
            foreach (string column in new[] { "SelectionID", "TableName", "MUID" })
            {
                if (!dataSet.Tables["m_Selection"].Columns.Contains(column))
                    dataSet.Tables["m_Selection"].Columns.Add(column);
            }
            dataSet.AcceptChanges();
            _dataSet = dataSet;
        }

        /// <summary>
        /// Changes made until the matching EndTransaction are committed together.
        /// </summary>
        public void BeginTransaction()
        {
            _transactionDepth++;
        }

        public void EndTransaction()
        {
            _transactionDepth--;
            Commit();
        }

        /// <summary>
        /// Accepts the pending changes and writes them back to the model file, unless a
        /// transaction is open.
        /// </summary>
        private void Commit()
        {
            if (_transactionDepth == 0)
            {
                _dataSet.AcceptChanges();
                _dataSet.WriteXml(_fileName);
            }
        }

        /// <summary>
        /// The rows of a table that are not deleted; none when the model has no such table.
        /// </summary>
        private IEnumerable<DataRow> Rows(string tableName)
        {
            DataTable table = _dataSet.Tables[tableName];
            if (table == null)
                return Enumerable.Empty<DataRow>();
            return table.Rows.Cast<DataRow>().Where(row => row.RowState != DataRowState.Deleted);
        }

        private class ElementTable : IMUTable
        {
            protected readonly DataTableContainer Container;
            private readonly string _tableName;

            public ElementTable(DataTableContainer container, string tableName)
            {
                Container = container;
                _tableName = tableName;
            }

            public List<string> GetMUIDs()
            {
                return Container.Rows(_tableName).Select(row => row.Field<string>("MUID")).ToList();
            }
        }

        private class SelectionTable : ElementTable, IMSSelectionTable
        {
            public SelectionTable(DataTableContainer container, string tableName)
                : base(container, tableName)
            {
            }

            private DataTable Table
            {
                get { return Container._dataSet.Tables["m_Selection"]; }
            }

            private IEnumerable<DataRow> SelectionRows(string selectionID)
            {
                return Container.Rows("m_Selection").Where(row => row.Field<string>("SelectionID") == selectionID);
            }

            public void SaveSelection(string selectionID, string tableName, List<string> muids)
            {
                foreach (string muid in muids)
                    Table.Rows.Add(selectionID, tableName, muid);
                Container.Commit();
            }

            public List<string> GetSelectionForTable(string selectionID, string tableName)
            {
                return SelectionRows(selectionID).Where(row => row.Field<string>("TableName") == tableName)
                    .Select(row => row.Field<string>("MUID")).ToList();
            }

            public List<string> GetTablesInSelection(string selectionID)
            {
                return SelectionRows(selectionID).Select(row => row.Field<string>("TableName")).Distinct().ToList();
            }

            public List<string> GetSelectionList()
            {
                return Container.Rows("m_Selection").Select(row => row.Field<string>("SelectionID")).Distinct().ToList();
            }

            public void DeleteSelection(string selectionID)
            {
                foreach (DataRow row in SelectionRows(selectionID).ToList())
                    row.Delete();
                Container.Commit();
            }

            public void DeleteSelectionItem(string selectionID, string tableName, string muid)
            {
                foreach (DataRow row in SelectionRows(selectionID).Where(row => row.Field<string>("TableName") == tableName && row.Field<string>("MUID") == muid).ToList())
                    row.Delete();
                Container.Commit();
            }

            public void RenameSelection(string oldName, string newName)
            {
                foreach (DataRow row in SelectionRows(oldName).ToList())
                    row["SelectionID"] = newName;
                Container.Commit();
            }

            public void ImportSelection(string fileName, string selectionID)
            {
                foreach (string line in File.ReadAllLines(fileName).Where(line => line.Trim().Length > 0))
                {
                    string[] element = line.Split(';');
                    Table.Rows.Add(selectionID, element[0].Trim(), element[1].Trim());
                }
                Container.Commit();
            }
        }
    }
}
