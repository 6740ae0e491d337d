/*
 * Declares the view calls the selection presenter makes: clear, reload, refresh tree.
 */
using LANNOLOR.Amelia.Infrastructure.Interface;

namespace LANNOLOR.Amelia.Tools.SelectionUI
{
    public interface ISelectionView
    {
        void ClearSelection();
        void LoadSelection();

        void UpdateSelectionTreeView();
    }
}
