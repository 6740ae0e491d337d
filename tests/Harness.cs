using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CABDevExpress.Workspaces;
using LANNOLOR.Amelia.DataModule;
using LANNOLOR.Amelia.DataModule.Interface.Services;
using LANNOLOR.Amelia.MapView;
using LANNOLOR.Amelia.MapView.Interface.Services;
using LANNOLOR.Amelia.Tools.SelectionUI;
using LANNOLOR.Amelia.Infrastructure.Interface;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SelectionUI.Tests
{
    /// <summary>
    /// The module as the shell joins it: a root work item with the data and map stand-ins as
    /// services, the dock manager workspace, and Module.Load on a temporary copy of the sample
    /// model, or on the given model XML.
    /// </summary>
    internal sealed class Harness : IDisposable
    {
        private readonly List<string> _files = new List<string>();

        public Harness(string modelXml = null)
        {
            string modelFile = TempFile(".xml");
            File.WriteAllText(modelFile, modelXml ?? File.ReadAllText("model.xml"));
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

        /// <summary>
        /// The XML of a model with one element (msm_Node N1) and one stored item of it for each
        /// named selection.
        /// </summary>
        public static string Model(params string[] selections)
        {
            return "<Model><msm_Node><MUID>N1</MUID></msm_Node>" + string.Concat(selections.Select(selection =>
                "<m_Selection><SelectionID>" + selection + "</SelectionID><TableName>msm_Node</TableName><MUID>N1</MUID></m_Selection>")) + "</Model>";
        }

        /// <summary>
        /// A new temporary file name with that extension; the file is deleted with the harness.
        /// </summary>
        public string TempFile(string extension)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            _files.Add(file);
            return file;
        }

        /// <summary>
        /// Calls a control's protected On... method, as the event it raises would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// The text of a message box, under Mono.
        /// </summary>
        public static string MessageText(Form messageBox)
        {
            return (string)messageBox.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(messageBox);
        }

        /// <summary>
        /// Answers the message box that the action opens and returns its text.
        /// </summary>
        public static string AnswerMessage(DialogResult answer, Action opensMessage)
        {
            string text = null;
            Answer(dialog =>
            {
                text = MessageText(dialog);
                dialog.DialogResult = answer;
            }, opensMessage);
            return text;
        }

        public void Dispose()
        {
            Map.Dispose();
            _files.ForEach(File.Delete);
        }
    }

    /// <summary>
    /// Counts the UpdateSelection topic's firings.
    /// </summary>
    public class UpdateListener
    {
        public int Count { get; private set; }

        [EventSubscription("UpdateSelection", ThreadOption.UserInterface)]
        public void OnUpdateSelection(object sender, EventArgs<IMUTable> e)
        {
            Count++;
        }
    }
}
