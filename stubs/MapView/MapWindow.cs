// Stand-in for the host application's map view (a renderer is not rebuilt): a window that lists
// every element of the geometry tables as "table MUID". Its multi-selection is the map selection,
// and highlighted elements are marked with a background colour.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using LANNOLOR.Amelia.MapView.Interface.Services;

namespace LANNOLOR.Amelia.MapView
{
    public class MapWindow : Form, IMapViewAccessor
    {
        /// <summary>
        /// The tables whose elements are drawn on the map.
        /// </summary>
        private static readonly string[] GeometryTables = { "msm_Node", "msm_Link", "msm_Catchment", "msm_CatchCon", "msm_Pump", "msm_Weir", "msm_Valve", "msm_Orifice", "msm_LoadPoint", "m_Station", "msm_LoadPointConnection", "m_StationCon", "msm_CurbInlet" };

        private readonly ListView _elements;

        public MapWindow(IDataTableContainer dataTables)
        {
            Text = "Map";
            Size = new Size(640, 520);
            _elements = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                FullRowSelect = true,
                HideSelection = false,
                HeaderStyle = ColumnHeaderStyle.None
            };
            _elements.Columns.Add("Element", 400);
            foreach (string table in GeometryTables)
            {
                foreach (string muid in dataTables[table].GetMUIDs())
                    _elements.Items.Add(new ListViewItem(table + " " + muid) { Name = table, Tag = muid });
            }
            Controls.Add(_elements);
        }

        public List<string> GetSelectedMuids(string tableName)
        {
            return _elements.SelectedItems.Cast<ListViewItem>().Where(item => item.Name == tableName).Select(item => (string)item.Tag).ToList();
        }

        public void ClearSelection(string tableName)
        {
            foreach (ListViewItem item in _elements.SelectedItems.Cast<ListViewItem>().ToList())
            {
                if (tableName == null || item.Name == tableName)
                    item.Selected = false;
            }
        }

        public void SetSelectionMuids(Dictionary<string, List<string>> selection)
        {
            foreach (ListViewItem item in _elements.Items)
            {
                if (selection.ContainsKey(item.Name) && selection[item.Name].Contains((string)item.Tag))
                    item.Selected = true;
            }
        }

        public void Highlight(List<KeyValuePair<string, List<string>>> items)
        {
            foreach (ListViewItem item in _elements.Items)
            {
                if (items.Any(table => table.Key == item.Name && table.Value.Contains((string)item.Tag)))
                    item.BackColor = Color.Yellow;
            }
        }

        public void RemoveHighlight()
        {
            foreach (ListViewItem item in _elements.Items)
                item.BackColor = _elements.BackColor;
        }
    }
}
