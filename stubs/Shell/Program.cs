// Stand-in for the host application's shell: it does the host's part for the selection manager
// module and no more. It opens the data stand-in on a model file, registers it and the map window
// as services, adds the dock manager workspace, loads the module through its start class and fires
// the host's topics from the map window's menu.
using System;
using System.IO;
using System.Windows.Forms;
using CABDevExpress.Workspaces;
using LANNOLOR.Amelia.DataModule;
using LANNOLOR.Amelia.DataModule.Interface.EventArgs;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using LANNOLOR.Amelia.Infrastructure.Interface;
using LANNOLOR.Amelia.Infrastructure.Interface.Enum;
using LANNOLOR.Amelia.MapView;
using LANNOLOR.Amelia.MapView.Interface.Services;
using LANNOLOR.Amelia.Tools.SelectionUI;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Shell
{
    public static class Program
    {
        /// <summary>
        /// Starts the shell on the model file named on the command line, else on the sample model.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var workItem = new WorkItem();
            var dataTables = new DataTableContainer(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.xml"));
            var map = new MapWindow(dataTables);
            workItem.Services.Add<IDataTableContainer>(dataTables);
            workItem.Services.Add<IMapViewAccessor>(map);
            workItem.Workspaces.Add(new DockManagerWorkspace(map), "DockManagerWorkspace");

            var menu = new MenuStrip();
            var project = new ToolStripMenuItem("Project");
            project.DropDownItems.Add("Open project", null, (sender, e) => FireMapInitialized(workItem));
            project.DropDownItems.Add("Close project", null, (sender, e) =>
                workItem.EventTopics["topic://Shell/ProjectClosing"].Fire(map, EventArgs.Empty, null, PublicationScope.Global));
            project.DropDownItems.Add("Synchronize", null, (sender, e) =>
            {
                dataTables.Reload();
                workItem.EventTopics["DbTableSynchronizing"].Fire(map, new DbCmdEventArgs(), null, PublicationScope.Global);
            });
            menu.Items.Add(project);
            map.Controls.Add(menu);
            map.MainMenuStrip = menu;

            map.Shown += (sender, e) =>
            {
                workItem.Items.AddNew<Module>().Load();
                FireMapInitialized(workItem);
            };
            Application.Run(map);
        }

        private static void FireMapInitialized(WorkItem workItem)
        {
            workItem.EventTopics["MapInitialized"].Fire(null, new EventArgs<InvokeReason>(InvokeReason.ProjectOpened), null, PublicationScope.Global);
        }
    }
}
