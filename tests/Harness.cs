using System;
using System.Linq;
using System.Windows.Forms;
using CABDevExpress.Workspaces;
using LANNOLOR.Amelia.DataModule;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using LANNOLOR.Amelia.MapView;
using LANNOLOR.Amelia.MapView.Interface.Services;
using LANNOLOR.Amelia.Tools.SelectionUI;
using Microsoft.Practices.CompositeUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelectionUI.Tests
{
    /// <summary>
    /// The module as the shell joins it: a root work item with the data and map stand-ins as
    /// services, the dock manager workspace, and Module.Load on the sample model.
    /// </summary>
    internal sealed class Harness : IDisposable
    {
        public Harness(string modelFile = "model.xml")
        {
            Data = new DataTableContainer(modelFile);
            Map = new MapWindow(Data);
            WorkItem = new WorkItem();
            WorkItem.Services.Add<IDataTableContainer>(Data);
            WorkItem.Services.Add<IMapViewAccessor>(Map);
            WorkItem.Workspaces.Add(new DockManagerWorkspace(Map), "DockManagerWorkspace");
            Map.Show();
            WorkItem.Items.AddNew<Module>().Load();
            View = (SelectionForm)WorkItem.SmartParts.Get("SelectionView");
        }

        public WorkItem WorkItem { get; private set; }

        public DataTableContainer Data { get; private set; }

        public MapWindow Map { get; private set; }

        public SelectionForm View { get; private set; }

        public IMSSelectionTable Stored
        {
            get { return (IMSSelectionTable)Data["m_Selection"]; }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public T Find<T>(string name) where T : Control
        {
            return Find<T>(View, name);
        }

        /// <summary>
        /// The items tree as "group: item item; group: item".
        /// </summary>
        public string Items
        {
            get
            {
                return string.Join("; ", Find<TreeView>("selectionTreeList").Nodes.Cast<TreeNode>()
                    .Select(group => group.Text + ":" + string.Concat(group.Nodes.Cast<TreeNode>().Select(item => " " + item.Text))));
            }
        }

        public string[] Listed
        {
            get { return Find<TreeView>("listTreeView").Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray(); }
        }

        public void Click(string button)
        {
            Find<Button>(button).PerformClick();
        }

        /// <summary>
        /// Runs the action on the next modal form that opens, from the UI thread, while the call
        /// that opens it is running.
        /// </summary>
        public static void Answer(Action<Form> onDialog, Action opensDialog)
        {
            var open = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !open.Contains(form) && form.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                onDialog(dialog);
            };
            timer.Start();
            try
            {
                opensDialog();
            }
            finally
            {
                timer.Dispose();
            }
        }

        public void Dispose()
        {
            Map.Dispose();
        }
    }
}
