using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SelectionUI.Tests
{
    public class SelectionFormTests
    {
        private static readonly string[] SelectionButtons = { "buttonImport", "buttonClearHighlight", "buttonHighlight", "buttonDeleteList", "buttonRetrieve", "buttonUpdate", "buttonEditSelection" };

        [Fact]
        public void LoadShowsTheFloatingWindowWithTheFirstStoredSelection()
        {
            using (var harness = new Harness())
            {
                Form window = harness.View.FindForm();
                Assert.Equal("Selection manager", window.Text);
                Assert.Equal(new Rectangle(100, 100, 490, 350), window.Bounds);
                Assert.Equal(new[] { "Pumping", "Upstream" }, harness.Listed);
                Assert.Equal("Pumping", harness.Find<TreeView>("listTreeView").SelectedNode.Text);
                Assert.Equal("msm_Node: N3; msm_Pump: P1", harness.Items);
                Assert.All(SelectionButtons, button => Assert.True(harness.Find<Button>(button).Enabled));
            }
        }

        [Fact]
        public void WithNoStoredSelectionOnlyAddIsEnabled()
        {
            string model = Path.GetTempFileName();
            File.WriteAllText(model, "<Model />");
            using (var harness = new Harness(model))
            {
                Assert.Empty(harness.Listed);
                Assert.All(SelectionButtons, button => Assert.False(harness.Find<Button>(button).Enabled));
                Assert.True(harness.Find<Button>("buttonInsert").Enabled);
            }
        }
    }
}
