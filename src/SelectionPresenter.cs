using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.CompositeUI.SmartParts;
using LANNOLOR.Amelia.DataModule.Interface.EventArgs;
using LANNOLOR.Amelia.Infrastructure.Interface;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using CABDevExpress.SmartPartInfos;
using LANNOLOR.Amelia.MapView.Interface.Services;
using LANNOLOR.Amelia.Infrastructure.Interface.Enum;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;


namespace LANNOLOR.Amelia.Tools.SelectionUI
{
    /// <summary>
    /// Presenter for the selection manager; every stored selection lives in the m_Selection table
    /// and is read and written through IMSSelectionTable.
    /// </summary>
    public class SelectionPresenter : Presenter<ISelectionView>
    {
        public IDataTableContainer DataTables
        {
            get { return _dataTables; }
        }
        private IDataTableContainer _dataTables; 
        private List<string> geometryTables;
        private List<string> geometryTablesInMapDisplayOrder;
        /// <summary>
        /// Resolved in OnViewReady, so methods that touch the map must not run before the view is
        /// ready.
        /// </summary>
        private IMapViewAccessor _selectionLayerService;

        public override void OnViewReady()
        {
            _selectionLayerService = WorkItem.Services.Get<IMapViewAccessor>();
            base.OnViewReady();

        }


        /// <summary>
        /// This method is used to override the default smart part information of the selection view.
        /// </summary>
        /// <param name="smartPartInfoType"></param>
        /// <returns></returns>
        internal ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType)
        {
            // Returns null when the requested type is not a DockManagerSmartPartInfo, so callers
            // must handle a null result.
            DockManagerSmartPartInfo dmSpInfo = Activator.CreateInstance(smartPartInfoType) as DockManagerSmartPartInfo;

            if (dmSpInfo != null)
            {
                dmSpInfo.Title = Properties.Resources.SelectionManager;
                dmSpInfo.Dock = DevExpress.XtraBars.Docking.DockingStyle.Float;
                dmSpInfo.FloatSize = new Size(490, 350);
                dmSpInfo.FloatLocation = new Point(100, 100);
            }

            return dmSpInfo;
        }

        protected override void OnViewSet()
        {
            Startup();
            base.OnViewSet();
        }

        public override void OnCloseView()
        {
            //Remove Selection view from work item smart parts
            WorkItem.SmartParts.Remove(WorkItem.SmartParts.Get("SelectionView"));
            // Runs after the smart part is removed from the work item, so the view is no longer
            // registered while closing.
            CloseView();
        }

        /// <summary>
        /// Perform any custom application startup tasks in this method. This method is called from
        /// the OnViewSet method of the ViewPresenter.
        /// </summary>
        public bool Startup()
        {
            _dataTables = WorkItem.Services.Get<IDataTableContainer>();
            // Tables whose element selections are saved, highlighted and listed; a table missing
            // here is silently ignored by those operations.
            geometryTables = new List<string> { "msm_Node", "msm_Link", "msm_Catchment", "msm_CatchCon", "msm_Pump", "msm_Weir", "msm_Valve", "msm_Orifice", "msm_LoadPoint", "m_Station", "msm_LoadPointConnection", "m_StationCon", "msm_CurbInlet" };
            //This list of tables is in correct order so that displayed selections correspond with displayed map items (if more item in a selection are overlapped then they will be 
            // displayed in the correct order in which this list has been organised.
            geometryTablesInMapDisplayOrder = new List<string> { "msm_Catchment", "msm_CatchCon", "msm_Pump", "msm_Weir", "msm_Valve", "msm_Orifice",
                                             "msm_Link", "msm_LoadPointConnection","m_StationCon","msm_CurbInlet",
                                             "msm_Node",  "msm_LoadPoint", "m_Station" };
            return true;
        }

        #region Event Subscriptions

        /// <summary>
        /// Loads the selections into the view when the map is initialized
        /// </summary>
        [EventSubscription("MapInitialized", ThreadOption.UserInterface)]
        public void OpenView(object sender, EventArgs<InvokeReason> e)
        {
            // The map is initialized at this point, so stored selections can be shown.
            View.LoadSelection();
        }

        /// <summary>
        /// Subscribes to the 'ProjectClosing' event and clears the selections in the view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [EventSubscription("topic://Shell/ProjectClosing", ThreadOption.UserInterface)]
        public void CloseView(object sender, EventArgs e)
        {
            View.ClearSelection();
        }

        [EventSubscription("DbTableSynchronizing", ThreadOption.UserInterface)]
        public void OnDbTableSynchronizing(object sender, DbCmdEventArgs arg)
        {
            // Reloads the list and then refreshes the tree, because a synchronized table may have
            // changed stored selections.
            View.LoadSelection();
            View.UpdateSelectionTreeView();
        }
        #endregion End of Event Subscriptions

        /// <summary>
        /// Perform application shutdown tasks in this method.
        /// </summary>
        public bool Shutdown()
        {
            return false;
        }

        public bool Validate(int index)
        {
            return true;
        }

        /// <summary>
        /// Saves selection to m_Selection table.
        /// </summary>
        /// <param name="selectionID">Selection name.</param>
        /// <returns>True if selection contains items, otherwise false.</returns>
        public bool SaveSelection(string selectionID)
        {
            bool containsItems = false;
            // Every geometry table is written, including those with no selected items, so the
            // stored selection mirrors the map exactly.
            foreach (string table in geometryTables)
            {
                var selectedMuids = _selectionLayerService.GetSelectedMuids(table);
                ((IMSSelectionTable)_dataTables["m_Selection"]).SaveSelection(selectionID, table, selectedMuids);
                // Counts items across all tables; a selection with nothing picked on the map still
                // saves but returns false.
                containsItems |= selectedMuids.Count > 0;
            }
            // Fired once after all tables are written, so listeners see the complete selection.
            WorkItem.EventTopics["UpdateSelection"].Fire(this, new EventArgs<IMUTable>(_dataTables["m_Selection"]), null, PublicationScope.Global);
            return containsItems;
        }

        /// <summary>
        /// Imports a selection file chosen by the user into the specified selection.
        /// </summary>
        /// <param name="selectionID"></param>
        /// <returns>True if the selection contains tables, otherwise false.</returns>
        public bool ImportSelection(string selectionID)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.CheckFileExists = true;
            ofd.DefaultExt = "mus";
            ofd.Filter = Properties.Resources.MUSelectionFileFilter;

            // On cancel nothing changes, but the update event still fires and the result reflects
            // the existing selection.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                _dataTables.BeginTransaction();
                // The old content is removed first so the import replaces the selection instead of
                // merging into it; the transaction keeps delete and import together, and is ended
                // even when the import fails.
                try
                {
                    DeleteSelection(selectionID);
                    ((IMSSelectionTable)_dataTables["m_Selection"]).ImportSelection(ofd.FileName, selectionID);
                }
                finally
                {
                    _dataTables.EndTransaction();
                }
            }
            ofd.Dispose();
            WorkItem.EventTopics["UpdateSelection"].Fire(this, new EventArgs<IMUTable>(_dataTables["m_Selection"]), null, PublicationScope.Global);
            return ((IMSSelectionTable)_dataTables["m_Selection"]).GetTablesInSelection(selectionID).Count > 0;
        }

        /// <summary>
        /// Updates m_Selection table when selection is updated.
        /// </summary>
        /// <param name="selectionID"></param>
        public void UpdateSelection(string selectionID)
        {
            // Delete and save share one transaction so a failed save does not leave the selection
            // empty; each step also fires UpdateSelection.
            _dataTables.BeginTransaction();
            DeleteSelection(selectionID);
            // The return value is ignored, so an empty map selection leaves the selection stored
            // with no items.
            SaveSelection(selectionID);
            _dataTables.EndTransaction();
        }

        /// <summary>
        /// Retrieves specified selection.
        /// </summary>
        /// <param name="selectionID"></param>
        public void RetrieveSelection(string selectionID)
        {
            //First clears existing selection from map
            _selectionLayerService.ClearSelection(null);
            Dictionary<string, List<string>> selections = new Dictionary<string, List<string>>();
            //Now gets records from specific Selection table
            foreach (string table in geometryTablesInMapDisplayOrder)
            {
                var selection = ((IMSSelectionTable)_dataTables["m_Selection"]).GetSelectionForTable(selectionID, table);
                // Add throws on a duplicate key, so the order list must not repeat a table.
                selections.Add(table, selection);
            }
            _selectionLayerService.SetSelectionMuids(selections);

            WorkItem.EventTopics["UpdateSelection"].Fire(this, new EventArgs<IMUTable>(_dataTables["m_Selection"]), null, PublicationScope.Global);
        }

        /// <summary>
        /// Deletes specified selection
        /// </summary>
        /// <param name="selectionID"></param>
        public void DeleteSelection(string selectionID)
        {
            ((IMSSelectionTable)_dataTables["m_Selection"]).DeleteSelection(selectionID);
            WorkItem.EventTopics["UpdateSelection"].Fire(this, new EventArgs<IMUTable>(_dataTables["m_Selection"]), null, PublicationScope.Global);
        }

        /// <summary>
        /// Deletes the specified selection items from m_Selection
        /// </summary>
        /// <param name="selectionID"></param>
        /// <param name="candidates"></param>
        public void DeleteSelectionItem(string selectionID, Dictionary<string, List<string>> candidates)
        {
            IMSSelectionTable selectionTable = (IMSSelectionTable)_dataTables["m_Selection"];

            // Each item is deleted on its own, and the event fires once after all deletes; an
            // empty dictionary only fires the event.
            foreach (string table in candidates.Keys)
            {
                foreach (string muid in candidates[table])
                {
                    selectionTable.DeleteSelectionItem(selectionID, table, muid);
                }
            }

            WorkItem.EventTopics["UpdateSelection"].Fire(this, new EventArgs<IMUTable>(_dataTables["m_Selection"]), null, PublicationScope.Global);
        }

        public void RenameSelection(string oldName, string newName)
        {
            ((IMSSelectionTable)_dataTables["m_Selection"]).RenameSelection(oldName, newName);
            WorkItem.EventTopics["UpdateSelection"].Fire(this, new EventArgs<IMUTable>(_dataTables["m_Selection"]), null, PublicationScope.Global);
        }


        /// <summary>
        /// Returns a collection of selectionID
        /// </summary>
        /// <returns></returns>
        public List<string> GetSelectionList()
        {
            return ((IMSSelectionTable)_dataTables["m_Selection"]).GetSelectionList();
        }

        /// <summary>
        /// Highlights the items of the specified selection on the map.
        /// </summary>
        /// <param name="selectionID"></param>
        public void HighlightSelection(string selectionID)
        {
            List<KeyValuePair<string, List<string>>> selectionList = new List<KeyValuePair<string, List<string>>>();
            //Now gets records from specific Selection table
            IMSSelectionTable selectionTable = (IMSSelectionTable)_dataTables["m_Selection"];

            // Unlike restoring, highlighting uses geometryTables order, and tables with no items
            // are still passed as empty lists.
            foreach (string table in geometryTables)
            {
                var selections = selectionTable.GetSelectionForTable(selectionID, table);
                selectionList.Add(new KeyValuePair<string, List<string>>(table, selections));
            }

            _selectionLayerService.Highlight(selectionList);
        }

        /// <summary>
        /// Removes the highlight from the map.
        /// </summary>
        public void RemoveHighlightSelection(string selectionID)
        {
            _selectionLayerService.RemoveHighlight();
        }

        /// <summary>
        /// Appends to the tree without clearing it, so the caller must clear it first to avoid
        /// duplicate nodes.
        /// </summary>
        public void PopulateSelectionTree(string selectionID, TreeList treeList)
        {
            //Now gets records from specific Selection table
            IMSSelectionTable selectionTable = (IMSSelectionTable)_dataTables["m_Selection"];
            foreach (string table in geometryTables)
            {
                var selections = selectionTable.GetSelectionForTable(selectionID, table);
                // Tables with no items get no group node, so only non-empty tables appear.
                if (selections.Count == 0)
                    continue;

                // Top-level node per table, with one child per element id.
                TreeListNode parentNode = treeList.AppendNode(new object[] { table }, null);

                foreach (string muid in selections)
                {
                    treeList.AppendNode(new object[] { muid }, parentNode);
                }
                
            }
        }
    }
}
