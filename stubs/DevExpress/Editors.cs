// Stand-in for DevExpress's editors and docking libraries, written from the callers in this project.
namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Holds the editors namespace, which SelectionForm imports; nothing in it is called.
    /// </summary>
    internal static class NamespaceHolder
    {
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle
    {
        Float
    }
}
