using Microsoft.Practices.CompositeUI;

namespace LANNOLOR.Amelia.Tools.SelectionUI
{
    /// <summary>
    /// Start class of the selection manager module; the shell builds it into its work item and
    /// calls Load.
    /// </summary>
    public class Module : ModuleInit
    {
        private WorkItem _workItem;

        /// <summary>
        /// Work item of the shell that loads the module.
        /// </summary>
        [ServiceDependency]
        public WorkItem WorkItem
        {
            set { _workItem = value; }
        }

        /// <summary>
        /// Adds the selection view to the work item's smart parts as "SelectionView" and shows it
        /// in the shell's dock manager workspace.
        /// </summary>
        public override void Load()
        {
            base.Load();
            SelectionForm view = _workItem.SmartParts.AddNew<SelectionForm>("SelectionView");
            _workItem.Workspaces["DockManagerWorkspace"].Show(view);
        }
    }
}
