// Stand-in for CABDevExpress's dock manager workspace and its smart part info, written from the
// callers in this project: each smart part is shown in a floating tool window of its own.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace CABDevExpress.SmartPartInfos
{
    /// <summary>
    /// Title, dock style, size and location of a smart part's window.
    /// </summary>
    public class DockManagerSmartPartInfo : ISmartPartInfo
    {
        public string Title { get; set; }

        public DockingStyle Dock { get; set; }

        public Size FloatSize { get; set; }

        public Point FloatLocation { get; set; }
    }
}

namespace CABDevExpress.Workspaces
{
    using CABDevExpress.SmartPartInfos;

    public class DockManagerWorkspace : IWorkspace
    {
        private readonly Form _owner;
        private readonly Dictionary<object, Form> _windows = new Dictionary<object, Form>();

        /// <summary>
        /// Windows of this workspace float over the owner form.
        /// </summary>
        public DockManagerWorkspace(Form owner)
        {
            _owner = owner;
        }

        public event EventHandler<WorkspaceEventArgs> SmartPartClosing;

        /// <summary>
        /// Shows the smart part in a floating window as its DockManagerSmartPartInfo says.
        /// </summary>
        public void Show(object smartPart)
        {
            var info = (DockManagerSmartPartInfo)((ISmartPartInfoProvider)smartPart).GetSmartPartInfo(typeof(DockManagerSmartPartInfo));
            var control = (Control)smartPart;
            var window = new Form
            {
                Text = info.Title,
                FormBorderStyle = FormBorderStyle.SizableToolWindow,
                StartPosition = FormStartPosition.Manual,
                Location = info.FloatLocation,
                Size = info.FloatSize,
                ShowInTaskbar = false
            };
            control.Dock = DockStyle.Fill;
            window.Controls.Add(control);
            // A window closed by a person is announced once; one closed through Close is not.
            window.FormClosing += (sender, e) =>
            {
                if (_windows.Remove(smartPart) && SmartPartClosing != null)
                    SmartPartClosing(this, new WorkspaceEventArgs(smartPart));
            };
            _windows[smartPart] = window;
            window.Show(_owner);
        }

        public void Close(object smartPart)
        {
            Form window;
            if (_windows.TryGetValue(smartPart, out window))
            {
                _windows.Remove(smartPart);
                window.Close();
            }
        }
    }
}
