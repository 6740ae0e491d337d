using System.Linq;
using System.Windows.Forms;
using LANNOLOR.Amelia.Tools.SelectionUI;
using Xunit;

namespace SelectionUI.Tests
{
    public class EditorSelectionFormTests
    {
        [Fact]
        public void OpensOnTheStoredSelectionAndOkStoresWhatIsSelected()
        {
            using (var harness = new Harness())
            using (var dialog = new EditorSelectionForm(harness.Data, "Upstream"))
            {
                dialog.Show();
                var selected = Harness.Find<ListBox>(dialog, "listBoxSelected");
                Assert.Equal(new[] { "N1", "N2" }, selected.Items.Cast<string>());

                harness.Stored.DeleteSelection("Upstream");
                Harness.Find<Button>(dialog, "buttonOK").PerformClick();

                Assert.Equal(new[] { "N1", "N2" }, harness.Stored.GetSelectionForTable("Upstream", "msm_Node"));
                Assert.Equal(new[] { "L1" }, harness.Stored.GetSelectionForTable("Upstream", "msm_Link"));
            }
        }
    }
}
