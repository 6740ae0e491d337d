/*
 * Checks the edit dialog for the Upstream selection on its own, outside the module's window. Moves
 * made on one tab must leave the other tab's lists as they were, and OK must store the chosen ids
 * of each tab. Buttons are clicked directly, and the double click is raised by calling Control's
 * protected OnMouseDoubleClick through reflection.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LANNOLOR.Amelia.Tools.SelectionUI;
using Xunit;

namespace SelectionUI.Tests
{
    public class EditorSelectionFormTests
    {
        [Fact]
        public void MovesThatEmptyAListKeepEveryTabsLists()
        {
            using (var harness = new Harness())
            using (var dialog = new EditorSelectionForm(harness.Data, "Upstream"))
            {
                dialog.Show();
                var tabs = Harness.Find<TabControl>(dialog, "tabControl");
                var available = Harness.Find<ListBox>(dialog, "listBoxAll");
                var selected = Harness.Find<ListBox>(dialog, "listBoxSelected");
                // Index 1 is the msm_Link tab. buttonAll moves L1 to L3 into the chosen list,
                // which leaves the available list empty.
                tabs.SelectedIndex = 1;
                Harness.Find<Button>(dialog, "buttonAll").PerformClick();
                Assert.Empty(available.Items);
                // On the msm_Node tab, buttonAllBack returns N1 and N2, so the available list
                // holds every node of the model, N1 to N4, in order.
                tabs.SelectedIndex = 0;
                Harness.Find<Button>(dialog, "buttonAllBack").PerformClick();
                Assert.Equal(new[] { "N1", "N2", "N3", "N4" }, available.Items.Cast<string>());
                // Both lists are cleared first, so that N4 is the only selected item when
                // buttonOne moves it.
                selected.SelectedItems.Clear();
                available.SelectedItems.Clear();
                available.SelectedItem = "N4";
                Harness.Find<Button>(dialog, "buttonOne").PerformClick();
                selected.SelectedItem = "N4";
                // A double click on the chosen list sends N4 back, which leaves that list empty on
                // this tab.
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(selected, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                Assert.Empty(selected.Items);
                // The msm_Link tab still holds L1 to L3 after the node tab's moves.
                tabs.SelectedIndex = 1;
                Assert.Equal(new[] { "L1", "L2", "L3" }, selected.Items.Cast<string>());
                Harness.Find<Button>(dialog, "buttonOK").PerformClick();

                // OK stores each table separately. Sorting the links makes the check independent
                // of the stored order.
                Assert.Empty(harness.Stored.GetSelectionForTable("Upstream", "msm_Node"));
                Assert.Equal(new[] { "L1", "L2", "L3" }, harness.Stored.GetSelectionForTable("Upstream", "msm_Link").OrderBy(id => id));
            }
        }
    }
}
