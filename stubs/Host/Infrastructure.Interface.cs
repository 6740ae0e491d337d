// Stand-in for the host application's infrastructure interface library, written from the callers in
// this project: the presenter base of a view, typed event arguments and the reasons a topic is fired.
using System;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace LANNOLOR.Amelia.Infrastructure.Interface
{
    /// <summary>
    /// Base of a view's presenter. Setting the view calls OnViewSet; a person closing the view's
    /// window in a workspace calls OnCloseView.
    /// </summary>
    public abstract class Presenter<TView>
    {
        private TView _view;

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        public TView View
        {
            get { return _view; }
            set
            {
                _view = value;
                foreach (IWorkspace workspace in WorkItem.Workspaces)
                    workspace.SmartPartClosing += Workspace_SmartPartClosing;
                OnViewSet();
            }
        }

        public virtual void OnViewReady()
        {
        }

        public virtual void OnCloseView()
        {
            CloseView();
        }

        protected virtual void OnViewSet()
        {
        }

        /// <summary>
        /// Closes the view in the workspace that shows it.
        /// </summary>
        protected void CloseView()
        {
            foreach (IWorkspace workspace in WorkItem.Workspaces)
                workspace.Close(_view);
        }

        private void Workspace_SmartPartClosing(object sender, WorkspaceEventArgs e)
        {
            if (ReferenceEquals(e.SmartPart, _view))
                OnCloseView();
        }
    }

    /// <summary>
    /// Event arguments that carry one value.
    /// </summary>
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T data)
        {
            Data = data;
        }

        public T Data { get; private set; }
    }
}

namespace LANNOLOR.Amelia.Infrastructure.Interface.Enum
{
    public enum InvokeReason
    {
        ProjectOpened
    }
}
