/*
 * Lets the user pick IDs from a fixed set of model tables, one tab per table, and stores the picks
 * in the "m_Selection" table under one selection ID. The constructor builds two lists of IDs per
 * table: those still available and those chosen. It then moves any stored selection from the first
 * list to the second. The move buttons and double-clicks shift IDs between a table's two lists and
 * rebind both list boxes. Switching tabs rebinds the boxes to that table's pair of lists. OK
 * replaces the stored selection with the chosen lists; Cancel saves nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using LANNOLOR.Amelia.Tools.SelectionUI.Properties;

namespace LANNOLOR.Amelia.Tools.SelectionUI
{
    public partial class EditorSelectionForm : Form
    {
        /// <summary>
        /// Key under which the selection table loads, deletes and saves this selection's IDs.
        /// </summary>
        private string _selectionId;
        /// <summary>
        /// Looked up by table name, for "m_Selection" and for each entry of _candidateTables.
        /// </summary>
        private IDataTableContainer _dataTables;
        /// <summary>
        /// Per table name, the IDs not yet chosen; the left list box is bound directly to one of
        /// these lists.
        /// </summary>
        private IDictionary<string, List<string>> _candidateDs;
        /// <summary>
        /// Per table name, the chosen IDs; every move removes an ID from one dictionary's list and
        /// adds it to the other's.
        /// </summary>
        private IDictionary<string, List<string>> _selectedDs;

        /// <summary>
        /// Position here must match the tab's position in tabControl.Controls, because
        /// SelectedIndex indexes this list; e.g. index 1, the Pipes tab, maps to "msm_Link". A new
        /// tab needs an entry at the same position.
        /// </summary>
        private readonly IList<string> _candidateTables = new List<string>
            {
                "msm_Node",
                "msm_Link",
                "msm_Catchment",
                "msm_Pump",
                "msm_Weir",
                "msm_Orifice",
                "msm_Valve",
                "msm_LoadPoint",
                "m_Station",
                "msm_LoadPointConnection",
                "m_StationCon",
                "msm_CurbInlet"
            };

        public EditorSelectionForm(IDataTableContainer dataProvider, string selId)
        {
            // Creates the controls that every later line in the constructor sets.
            InitializeComponent();

            _selectionId = selId;
            _dataTables = dataProvider;

            // Must run before the binding below, because it creates both dictionaries.
            PopulateListboxDatasources(dataProvider);

            // The Nodes tab is index 0 when the form opens, and SelectedIndexChanged does not fire
            // for it, so its lists are bound here.
            listBoxAll.DataSource = _candidateDs["msm_Node"];
            listBoxSelected.DataSource = _selectedDs["msm_Node"];

            // These resource strings replace the texts set in the designer.
            groupBoxSelectionFile.Text = Resources.EditorSelectionForm_Selection_file;
            labelFileName.Text = Resources.EditorSelectionForm_File_name;

            tabPageNode.Text = Resources.EditorSelectionForm_Nodes;
            tabPagePipe.Text = Resources.EditorSelectionForm_Pipes;
            tabPageCatchment.Text = Resources.EditorSelectionForm_Catchment;
            tabPagePump.Text = Resources.EditorSelectionForm_Pumps;
            tabPageWeir.Text = Resources.EditorSelectionForm_Weirs;
            tabPageOrifice.Text = Resources.EditorSelectionForm_Orifices;
            tabPageValve.Text = Resources.EditorSelectionForm_Valves;

            labelIDs.Text = Resources.EditorSelectionForm_Node_IDs;
            labelSelected.Text = Resources.EditorSelectionForm_Selected_nodes;

            buttonOK.Text = Resources.EditorSelectionForm_OK;
            buttonCancel.Text = Resources.EditorSelectionForm_Cancel;

            tabLoadPoint.Text = Resources.EditorSelectionForm_Load_point;
            tabStation.Text = Resources.EditorSelectionForm_Station;
            tabLoadPointConn.Text = Resources.EditorSelectionForm_Load_point_connection;
            tabStationConn.Text = Resources.EditorSelectionForm_Station_connection;
            tabCurbInlet.Text = Resources.EditorSelectionForm_Curb_inlet;

            Text = Resources.EditorSelectionForm_Edit_Selection;
        }

        /// <summary>
        /// Candidate lists start with every MUID from their table and selected lists start empty.
        /// LoadExistSelection then moves the stored IDs across.
        /// </summary>
        private void PopulateListboxDatasources(IDataTableContainer dataProvider)
        {
            _candidateDs = new Dictionary<string, List<string>>();
            _selectedDs = new Dictionary<string, List<string>>();

            foreach (var tableName in _candidateTables)
            {
                _candidateDs.Add(tableName, dataProvider[tableName].GetMUIDs());
                _selectedDs.Add(tableName, new List<string>());
            }

            // Needs the empty selected lists created above, because it adds to them.
            LoadExistSelection();
        }

        /// <summary>
        /// Example: candidates [N1, N2, N3] and stored [N2] end as candidates [N1, N3] and selected
        /// [N2]. A stored ID missing from the candidates is still added to the selected list,
        /// because List.Remove only returns false.
        /// </summary>
        private void LoadExistSelection()
        {
            var selectionTable = _dataTables["m_Selection"] as IMSSelectionTable;
            // If "m_Selection" is not an IMSSelectionTable, the form opens with nothing selected.
            if (selectionTable == null) return;

            foreach (var tableName in _candidateTables)
            {
                List<string> selected = selectionTable.GetSelectionForTable(_selectionId, tableName);

                foreach (var each in selected)
                {
                    _candidateDs[tableName].Remove(each);
                    _selectedDs[tableName].Add(each);
                }
            }
        }

        /// <summary>
        /// Deleting first means a table the user emptied keeps no stored rows, since the loop below
        /// writes only non-empty lists.
        /// </summary>
        private void SaveBackSelection()
        {
            var selectionTable = _dataTables["m_Selection"] as IMSSelectionTable;
            if (selectionTable == null) return;

            selectionTable.DeleteSelection(_selectionId);

            foreach (var selected in _selectedDs.Where(selected => selected.Value.Count > 0))
            {
                selectionTable.SaveSelection(_selectionId, selected.Key, selected.Value);
            }
        }

        #region Public methods

        /// <summary>
        /// The text box sits in a group box the designer hides, so this value is set and read only
        /// through these two methods.
        /// </summary>
        public void SetFileName(string fileName)
        {
            textBoxSelFile.Text = fileName;
        }

        public string GetFileName()
        {
            return textBoxSelFile.Text;
        }

        #endregion

        #region UI events

        /// <summary>
        /// Each tab has its own pair of lists, so moves made on other tabs are kept when the boxes
        /// are rebound here.
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBoxAll.DataSource = _candidateDs[_candidateTables[tabControl.SelectedIndex]];
            listBoxSelected.DataSource = _selectedDs[_candidateTables[tabControl.SelectedIndex]];
        }

        /// <summary>
        /// Moves the highlighted candidates of the current tab into its selection. Nothing happens
        /// when no item is highlighted.
        /// </summary>
        private void buttonOne_Click(object sender, EventArgs e)
        {
            if (listBoxAll.SelectedItems.Count > 0)
            {
                foreach (string selected in listBoxAll.SelectedItems)
                {
                    _selectedDs[_candidateTables[tabControl.SelectedIndex]].Add(selected);
                    _candidateDs[_candidateTables[tabControl.SelectedIndex]].Remove(selected);
                }

                // The lists changed under the list boxes' CurrencyManagers, which under Mono throw on
                // the next selection change or rebinding; a new BindingContext gives fresh ones.
                listBoxAll.BindingContext = listBoxSelected.BindingContext = new BindingContext();
                // Removes the highlight from the IDs that were just moved.
                listBoxAll.SelectedItems.Clear();

                // Clearing DataSource before binding the same list again, in the new BindingContext,
                // makes the list box redraw from the changed list. A List<string> raises no change
                // events, and giving DataSource the same list again would not refresh it.
                listBoxAll.DataSource = null;
                listBoxSelected.DataSource = null;

                listBoxAll.DataSource = _candidateDs[_candidateTables[tabControl.SelectedIndex]];
                listBoxSelected.DataSource = _selectedDs[_candidateTables[tabControl.SelectedIndex]];
            }
        }

        /// <summary>
        /// Moves every ID in the left box, highlighted or not, and then rebinds in the same way as
        /// buttonOne_Click.
        /// </summary>
        private void buttonAll_Click(object sender, EventArgs e)
        {
            foreach (string one in listBoxAll.Items)
            {
                _selectedDs[_candidateTables[tabControl.SelectedIndex]].Add(one);
                _candidateDs[_candidateTables[tabControl.SelectedIndex]].Remove(one);
            }

            listBoxAll.BindingContext = listBoxSelected.BindingContext = new BindingContext();
            listBoxAll.DataSource = null;
            listBoxSelected.DataSource = null;

            listBoxAll.DataSource = _candidateDs[_candidateTables[tabControl.SelectedIndex]];
            listBoxSelected.DataSource = _selectedDs[_candidateTables[tabControl.SelectedIndex]];
        }

        /// <summary>
        /// Reverse of buttonOne_Click. Example: selected [N2, N5] with N5 highlighted leaves
        /// selected as [N2] and adds N5 back to the candidates, where the sorted box shows it in
        /// order.
        /// </summary>
        private void buttonOneBack_Click(object sender, EventArgs e)
        {
            if (listBoxSelected.SelectedItems.Count > 0)
            {
                foreach (string selected in listBoxSelected.SelectedItems)
                {
                    _candidateDs[_candidateTables[tabControl.SelectedIndex]].Add(selected);
                    _selectedDs[_candidateTables[tabControl.SelectedIndex]].Remove(selected);
                }

                listBoxAll.BindingContext = listBoxSelected.BindingContext = new BindingContext();
                listBoxSelected.SelectedItems.Clear();

                listBoxAll.DataSource = null;
                listBoxSelected.DataSource = null;

                listBoxAll.DataSource = _candidateDs[_candidateTables[tabControl.SelectedIndex]];
                listBoxSelected.DataSource = _selectedDs[_candidateTables[tabControl.SelectedIndex]];
            }
        }

        /// <summary>
        /// Reverse of buttonAll_Click: every chosen ID of the current tab returns to the
        /// candidates.
        /// </summary>
        private void buttonAllBack_Click(object sender, EventArgs e)
        {
            foreach (string one in listBoxSelected.Items)
            {
                _candidateDs[_candidateTables[tabControl.SelectedIndex]].Add(one);
                _selectedDs[_candidateTables[tabControl.SelectedIndex]].Remove(one);
            }

            listBoxAll.BindingContext = listBoxSelected.BindingContext = new BindingContext();
            listBoxAll.DataSource = null;
            listBoxSelected.DataSource = null;

            listBoxAll.DataSource = _candidateDs[_candidateTables[tabControl.SelectedIndex]];
            listBoxSelected.DataSource = _selectedDs[_candidateTables[tabControl.SelectedIndex]];
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler and the save
        /// happens first. Cancel has no handler, and moves exist only in the dictionaries, so they
        /// are dropped.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            SaveBackSelection();
        }

        /// <summary>
        /// Repeats buttonOne_Click, so a double-click moves the whole highlighted set, not only the
        /// item under the pointer.
        /// </summary>
        private void listBoxAll_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listBoxAll.SelectedItems.Count > 0)
            {
                foreach (string selected in listBoxAll.SelectedItems)
                {
                    _selectedDs[_candidateTables[tabControl.SelectedIndex]].Add(selected);
                    _candidateDs[_candidateTables[tabControl.SelectedIndex]].Remove(selected);
                }

                listBoxAll.BindingContext = listBoxSelected.BindingContext = new BindingContext();
                listBoxAll.SelectedItems.Clear();

                listBoxAll.DataSource = null;
                listBoxSelected.DataSource = null;

                listBoxAll.DataSource = _candidateDs[_candidateTables[tabControl.SelectedIndex]];
                listBoxSelected.DataSource = _selectedDs[_candidateTables[tabControl.SelectedIndex]];
            }
        }

        /// <summary>
        /// Repeats buttonOneBack_Click for the right box, moving all highlighted chosen IDs back to
        /// the candidates.
        /// </summary>
        private void listBoxSelected_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listBoxSelected.SelectedItems.Count > 0)
            {
                foreach (string selected in listBoxSelected.SelectedItems)
                {
                    _candidateDs[_candidateTables[tabControl.SelectedIndex]].Add(selected);
                    _selectedDs[_candidateTables[tabControl.SelectedIndex]].Remove(selected);
                }

                listBoxAll.BindingContext = listBoxSelected.BindingContext = new BindingContext();
                listBoxSelected.SelectedItems.Clear();

                listBoxAll.DataSource = null;
                listBoxSelected.DataSource = null;

                listBoxAll.DataSource = _candidateDs[_candidateTables[tabControl.SelectedIndex]];
                listBoxSelected.DataSource = _selectedDs[_candidateTables[tabControl.SelectedIndex]];
            }
        }

        #endregion
    }
}
