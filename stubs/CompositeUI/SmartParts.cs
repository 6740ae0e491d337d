// Stand-in for CAB's smart part and workspace contracts, written from the callers in this project.
using System;

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    /// <summary>
    /// Marks a view that can be shown in a workspace.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SmartPartAttribute : Attribute
    {
    }

    /// <summary>
    /// How a workspace shows a smart part.
    /// </summary>
    public interface ISmartPartInfo
    {
    }

    public interface ISmartPartInfoProvider
    {
        ISmartPartInfo GetSmartPartInfo(Type smartPartInfoType);
    }

    /// <summary>
    /// A place in the shell where smart parts are shown.
    /// </summary>
    public interface IWorkspace
    {
        /// <summary>
        /// Raised when a person closes a smart part's window, before it closes.
        /// </summary>
        event EventHandler<WorkspaceEventArgs> SmartPartClosing;

        void Show(object smartPart);

        void Close(object smartPart);
    }

    public class WorkspaceEventArgs : EventArgs
    {
        public WorkspaceEventArgs(object smartPart)
        {
            SmartPart = smartPart;
        }

        public object SmartPart { get; private set; }
    }
}
