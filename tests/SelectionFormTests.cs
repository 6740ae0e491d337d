/*
 * Drives the selection manager through a Harness built on the sample model, or on a one-node model
 * from Harness.Model. It clicks buttons, raises key events through reflection and fires host
 * topics as the shell does. Message boxes and file or edit dialogs are answered by
 * Harness.Answer's timer while the opening call runs. Results are read from the listed names, the
 * items tree, the stored m_Selection table flattened by Stored, and the map window's selection and
 * colours.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using LANNOLOR.Amelia.DataModule.Interface.EventArgs;
using LANNOLOR.Amelia.Infrastructure.Interface;
using LANNOLOR.Amelia.Infrastructure.Interface.Enum;
using Microsoft.Practices.CompositeUI.EventBroker;
using Xunit;

namespace SelectionUI.Tests
{
    /// <summary>
    /// What the selection manager does, through the module as Module.Load joins it, on the sample
    /// model: "Pumping" holds msm_Node N3 and msm_Pump P1, "Upstream" msm_Node N1, N2 and msm_Link L1.
    /// </summary>
    public class SelectionFormTests
    {
        /// <summary>
        /// The whole message text shown when no name is selected. The last test compares it
        /// verbatim for each button except buttonEditSelection.
        /// </summary>
        private const string OneSelection = "Selection {0} contains none or more than one items of type: {1}. Please load a selection with only one item.";

        /// <summary>
        /// These buttons are enabled whenever a name is listed, even one that is not selected, and
        /// disabled when the list is empty. buttonInsert stays on with an empty list, and
        /// buttonDeleteItems follows the picked items, so neither is included.
        /// </summary>
        private static readonly string[] SelectionButtons = { "buttonImport", "buttonClearHighlight", "buttonHighlight", "buttonDeleteList", "buttonRetrieve", "buttonUpdate", "buttonEditSelection" };

        /// <summary>
        /// Flattens a stored selection into sorted "table MUID" strings, so checks ignore the
        /// stored order. For example, Pumping gives msm_Node N3 and msm_Pump P1. A name with
        /// nothing stored gives an empty array, as the old name does after a rename.
        /// </summary>
        private static string[] Stored(Harness harness, string selection)
        {
            return harness.Stored.GetTablesInSelection(selection).SelectMany(table => harness.Stored.GetSelectionForTable(selection, table)
                .Select(muid => table + " " + muid)).OrderBy(item => item).ToArray();
        }

        /// <summary>
        /// The node's key is the selection name. Setting SelectedNode is what makes the form load
        /// that selection's items into the tree.
        /// </summary>
        private static void SelectListed(Harness harness, string selection)
        {
            var list = harness.Find<TreeView>("listTreeView");
            list.SelectedNode = list.Nodes[selection];
        }

        /// <summary>
        /// Each group node, such as msm_Node, comes ahead of its items, so a whole group can be
        /// picked as well as single MUIDs. Matching is by text only, so the same MUID under two
        /// tables picks both. SelectNodes is non-public and is invoked through reflection.
        /// </summary>
        private static void PickItems(Harness harness, params string[] texts)
        {
            var tree = harness.Find<TreeList>("selectionTreeList");
            var all = tree.Nodes.Cast<TreeListNode>().SelectMany(group => new[] { group }.Concat(group.Nodes.Cast<TreeListNode>()));
            typeof(TreeList).GetMethod("SelectNodes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(tree, new object[] { all.Where(node => texts.Contains(node.Text)).ToList() });
        }

        /// <summary>
        /// An element counts as highlighted when its background differs from the list's own, since
        /// RemoveHighlight resets it to that colour. Results keep the window's order, with tables
        /// in GeometryTables order, so msm_Node N3 comes before msm_Pump P1.
        /// </summary>
        private static string[] Highlighted(Harness harness)
        {
            var elements = harness.Map.Controls.OfType<ListView>().Single();
            return elements.Items.Cast<ListViewItem>().Where(item => item.BackColor != elements.BackColor).Select(item => item.Text).ToArray();
        }

        /// <summary>
        /// The topic is fired globally with a null sender, as the shell's startup does for
        /// MapInitialized.
        /// </summary>
        private static void Fire(Harness harness, string topic, EventArgs e)
        {
            harness.WorkItem.EventTopics[topic].Fire(null, e, null, PublicationScope.Global);
        }

        /// <summary>
        /// F2, raised through the protected OnKeyDown, starts a label edit on the selected node.
        /// Single throws unless exactly one TextBox child, the edit box, is present. EndEdit(false)
        /// commits the typed name rather than cancelling it.
        /// </summary>
        private static void Rename(Harness harness, string newName)
        {
            var list = harness.Find<TreeView>("listTreeView");
            Harness.Raise(list, "OnKeyDown", new KeyEventArgs(Keys.F2));
            list.Controls.OfType<TextBox>().Single().Text = newName;
            list.SelectedNode.EndEdit(false);
        }

        /// <summary>
        /// Loading alone must open the window at fixed bounds and list the stored names in order.
        /// It must also select the first name, Pumping, and show its items.
        /// </summary>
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
        public void AddSelectionEnablesTheButtonsOnTheNewEntry()
        {
            // Harness.Model with no names stores no selection, so the list starts empty and only
            // buttonInsert is on.
            using (var harness = new Harness(Harness.Model()))
            {
                Assert.All(SelectionButtons, button => Assert.False(harness.Find<Button>(button).Enabled));
                Assert.True(harness.Find<Button>("buttonInsert").Enabled);

                harness.Click("buttonInsert");

                Assert.Equal(new[] { "Selection_1" }, harness.Listed);
                Assert.Equal("Selection_1", harness.Find<TreeView>("listTreeView").SelectedNode.Text);
                Assert.All(SelectionButtons, button => Assert.True(harness.Find<Button>(button).Enabled));
            }
        }

        [Fact]
        public void AddSelectionTakesTheFirstFreeNumber()
        {
            // Selection_2 is already taken, so the first click takes Selection_1 and the second
            // skips 2 and takes Selection_3.
            using (var harness = new Harness(Harness.Model("Selection_2")))
            {
                harness.Click("buttonInsert");
                harness.Click("buttonInsert");

                Assert.Equal(new[] { "Selection_1", "Selection_2", "Selection_3" }, harness.Listed);
            }
        }

        [Fact]
        public void UpdateFromMapStoresTheMapSelectionInPlaceOfTheOldOne()
        {
            using (var harness = new Harness())
            {
                // Adding the listener to the work item subscribes it to UpdateSelection. Here the
                // count is only checked to be nonzero.
                var updates = harness.WorkItem.Items.AddNew<UpdateListener>();
                harness.Map.SetSelectionMuids(new Dictionary<string, List<string>> { { "msm_Node", new List<string> { "N4" } }, { "msm_CurbInlet", new List<string> { "CI2" } } });

                // Pumping is selected on load, so buttonUpdate replaces its N3 and P1 with the
                // map's N4 and CI2.
                harness.Click("buttonUpdate");

                Assert.Equal(new[] { "msm_CurbInlet CI2", "msm_Node N4" }, Stored(harness, "Pumping"));
                Assert.Equal("msm_CurbInlet: CI2; msm_Node: N4", harness.Items);
                Assert.True(updates.Count > 0);
            }
        }

        [Fact]
        public void TransferSelectsExactlyTheStoredItemsOnTheMap()
        {
            using (var harness = new Harness())
            {
                // W1 is selected beforehand so the test can show that Retrieve also clears map
                // items it does not store.
                harness.Map.SetSelectionMuids(new Dictionary<string, List<string>> { { "msm_Weir", new List<string> { "W1" } } });
                SelectListed(harness, "Upstream");

                harness.Click("buttonRetrieve");

                Assert.Empty(harness.Map.GetSelectedMuids("msm_Weir"));
                Assert.Equal(new[] { "N1", "N2" }, harness.Map.GetSelectedMuids("msm_Node"));
                Assert.Equal(new[] { "L1" }, harness.Map.GetSelectedMuids("msm_Link"));
            }
        }

        [Fact]
        public void HighlightMarksTheStoredItemsAndClearRemovesEveryMark()
        {
            using (var harness = new Harness())
            {
                // Pumping, selected on load, is highlighted. Clearing then resets every element.
                harness.Click("buttonHighlight");
                Assert.Equal(new[] { "msm_Node N3", "msm_Pump P1" }, Highlighted(harness));

                harness.Click("buttonClearHighlight");
                Assert.Empty(Highlighted(harness));
            }
        }

        [Fact]
        public void DeleteSelectionAnsweredYesRemovesItAndTheLastOneDisablesTheButtons()
        {
            using (var harness = new Harness())
            {
                // AnswerMessage answers Yes and returns the confirmation text, which names the
                // selected selection.
                Assert.Equal("Are you sure you want to delete the Pumping selection?", Harness.AnswerMessage(DialogResult.Yes, () => harness.Click("buttonDeleteList")));
                Assert.Equal(new[] { "Upstream" }, harness.Listed);
                Assert.Equal(new[] { "Upstream" }, harness.Stored.GetSelectionList());

                SelectListed(harness, "Upstream");
                // Deleting the last name empties both lists and disables every selection button.
                Harness.AnswerMessage(DialogResult.Yes, () => harness.Click("buttonDeleteList"));
                Assert.Empty(harness.Listed);
                Assert.Equal("", harness.Items);
                Assert.All(SelectionButtons, button => Assert.False(harness.Find<Button>(button).Enabled));
            }
        }

        [Fact]
        public void DeleteSelectionAnsweredNoKeepsIt()
        {
            using (var harness = new Harness())
            {
                Harness.AnswerMessage(DialogResult.No, () => harness.Click("buttonDeleteList"));

                Assert.Equal(new[] { "Pumping", "Upstream" }, harness.Listed);
                Assert.Equal(new[] { "msm_Node N3", "msm_Pump P1" }, Stored(harness, "Pumping"));
            }
        }

        [Fact]
        public void RenameWithF2StoresTheNewName()
        {
            using (var harness = new Harness())
            {
                // F2 renames Pumping, the name selected on load. Its stored items move to the new
                // name, and none stay under the old one.
                Rename(harness, "Pumps");

                Assert.Equal(new[] { "Pumps", "Upstream" }, harness.Listed);
                Assert.Equal(new[] { "msm_Node N3", "msm_Pump P1" }, Stored(harness, "Pumps"));
                Assert.Empty(Stored(harness, "Pumping"));
            }
        }

        [Fact]
        public void RenameToAListedNameIsRefusedAndTheOldNameStays()
        {
            using (var harness = new Harness())
            {
                // Typing a name that is already listed opens a message box, which is answered OK
                // while EndEdit runs.
                string message = Harness.AnswerMessage(DialogResult.OK, () => Rename(harness, "Upstream"));

                Assert.Equal("Selection with this name has already been added to the list.", message);
                Assert.Equal(new[] { "Pumping", "Upstream" }, harness.Listed);
                Assert.Equal(new[] { "msm_Node N3", "msm_Pump P1" }, Stored(harness, "Pumping"));
            }
        }

        [Fact]
        public void DeleteItemsRemovesThePickedItems()
        {
            using (var harness = new Harness())
            {
                SelectListed(harness, "Upstream");
                // buttonDeleteItems is off for a freshly selected name and turns on once items are
                // picked.
                Assert.False(harness.Find<Button>("buttonDeleteItems").Enabled);
                PickItems(harness, "N1");
                Assert.True(harness.Find<Button>("buttonDeleteItems").Enabled);

                Harness.AnswerMessage(DialogResult.Yes, () => harness.Click("buttonDeleteItems"));

                Assert.Equal(new[] { "msm_Link L1", "msm_Node N2" }, Stored(harness, "Upstream"));
                Assert.Equal("msm_Link: L1; msm_Node: N2", harness.Items);
                Assert.False(harness.Find<Button>("buttonDeleteItems").Enabled);
            }
        }

        [Fact]
        public void DeleteKeyCountsAGroupsItemsAndRemovesEmptiedGroups()
        {
            using (var harness = new Harness())
            {
                SelectListed(harness, "Upstream");
                // Picking the msm_Node group counts its two items, N1 and N2, and L1 adds one,
                // which gives the 3 in the message.
                PickItems(harness, "msm_Node", "L1");

                // The Delete key is raised through the tree's protected OnKeyDown and asks for
                // confirmation.
                string message = Harness.AnswerMessage(DialogResult.Yes, () =>
                    Harness.Raise(harness.Find<TreeList>("selectionTreeList"), "OnKeyDown", new KeyEventArgs(Keys.Delete)));

                Assert.Equal("Are you sure you want to delete the selected items from the Upstream selection (3)?", message);
                Assert.Empty(Stored(harness, "Upstream"));
                // Emptied groups are removed too, so the tree text is empty.
                Assert.Equal("", harness.Items);
            }
        }

        [Fact]
        public void DeleteItemsAnsweredNoKeepsThem()
        {
            using (var harness = new Harness())
            {
                // N3 belongs to Pumping. Answering No must keep both the stored items and the
                // tree.
                PickItems(harness, "N3");

                Harness.AnswerMessage(DialogResult.No, () => harness.Click("buttonDeleteItems"));

                Assert.Equal(new[] { "msm_Node N3", "msm_Pump P1" }, Stored(harness, "Pumping"));
                Assert.Equal("msm_Node: N3; msm_Pump: P1", harness.Items);
            }
        }

        /// <summary>
        /// Answers the file dialog through its own controls. The editable combo box takes the path
        /// and Open confirms, while a null name clicks Cancel. Each Single throws unless exactly
        /// one control matches.
        /// </summary>
        private static void AnswerFileDialog(string fileName, Action opensDialog)
        {
            Harness.Answer(dialog =>
            {
                if (fileName == null)
                {
                    dialog.Controls.OfType<Button>().Single(button => button.Text == "Cancel").PerformClick();
                    return;
                }
                dialog.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                dialog.Controls.OfType<Button>().Single(button => button.Text == "Open").PerformClick();
            }, opensDialog);
        }

        [Fact]
        public void ImportReplacesTheStoredItemsWithTheFilesItems()
        {
            using (var harness = new Harness())
            {
                string file = harness.TempFile(".sel");
                File.WriteAllLines(file, new[] { "msm_Weir W1" });
                // A line without ';' makes the import throw IndexOutOfRangeException, which
                // reaches the test through the click. Lines read "table;MUID".
                Assert.Throws<IndexOutOfRangeException>(() => AnswerFileDialog(file, () => harness.Click("buttonImport")));
                File.WriteAllLines(file, new[] { "msm_Weir;W1", "msm_Valve;V2" });
                // The rewritten file replaces Pumping's items with W1 and V2.
                AnswerFileDialog(file, () => harness.Click("buttonImport"));

                Assert.Equal("msm_Valve: V2; msm_Weir: W1", harness.Items);
                // The failed import ended its transaction, so this one is written to the model file.
                harness.Data.Reload();
                Assert.Equal(new[] { "msm_Valve V2", "msm_Weir W1" }, Stored(harness, "Pumping"));
            }
        }

        [Fact]
        public void ImportCancelledChangesNothing()
        {
            using (var harness = new Harness())
            {
                // Cancelling must leave Pumping's stored items and the tree unchanged.
                AnswerFileDialog(null, () => harness.Click("buttonImport"));

                Assert.Equal(new[] { "msm_Node N3", "msm_Pump P1" }, Stored(harness, "Pumping"));
                Assert.Equal("msm_Node: N3; msm_Pump: P1", harness.Items);
            }
        }

        /// <summary>
        /// Checks the title, moves N4 to the chosen list on the tab shown first, then clicks OK, or
        /// Cancel for any other answer.
        /// </summary>
        private static void AnswerEditDialog(DialogResult answer, Action opensDialog)
        {
            Harness.Answer(dialog =>
            {
                Assert.Equal("Edit Selection", dialog.Text);
                var available = Harness.Find<ListBox>(dialog, "listBoxAll");
                available.SelectedItems.Clear();
                available.SelectedItem = "N4";
                Harness.Find<Button>(dialog, "buttonOne").PerformClick();
                Harness.Find<Button>(dialog, answer == DialogResult.OK ? "buttonOK" : "buttonCancel").PerformClick();
            }, opensDialog);
        }

        [Fact]
        public void EditStoresTheSelectedIdsOnOk()
        {
            using (var harness = new Harness())
            {
                var updates = harness.WorkItem.Items.AddNew<UpdateListener>();

                AnswerEditDialog(DialogResult.OK, () => harness.Click("buttonEditSelection"));

                // N4 joins N3 under msm_Node, and P1 is kept.
                Assert.Equal(new[] { "msm_Node N3", "msm_Node N4", "msm_Pump P1" }, Stored(harness, "Pumping"));
                Assert.Equal("msm_Node: N3 N4; msm_Pump: P1", harness.Items);
                // OK fires UpdateSelection exactly once, while Cancel fires it never.
                Assert.Equal(1, updates.Count);
            }
        }

        [Fact]
        public void EditCancelledStoresNothing()
        {
            using (var harness = new Harness())
            {
                var updates = harness.WorkItem.Items.AddNew<UpdateListener>();

                AnswerEditDialog(DialogResult.Cancel, () => harness.Click("buttonEditSelection"));

                Assert.Equal(new[] { "msm_Node N3", "msm_Pump P1" }, Stored(harness, "Pumping"));
                Assert.Equal(0, updates.Count);
            }
        }

        [Fact]
        public void HostTopicsAddClearAndReloadTheLists()
        {
            using (var harness = new Harness())
            {
                harness.Map.SetSelectionMuids(new Dictionary<string, List<string>> { { "msm_Node", new List<string> { "N4" } } });
                harness.Click("buttonUpdate");
                // Extra is written straight to the stored table, bypassing the form.
                // MapInitialized reloads the names, which brings it into the list.
                harness.Stored.SaveSelection("Extra", "msm_Weir", new List<string> { "W2" });
                Fire(harness, "MapInitialized", new EventArgs<InvokeReason>(InvokeReason.ProjectOpened));
                Assert.Equal(new[] { "Extra", "Pumping", "Upstream" }, harness.Listed);

                // ProjectClosing empties the name list and the items tree.
                Fire(harness, "topic://Shell/ProjectClosing", EventArgs.Empty);
                Assert.Empty(harness.Listed);
                Assert.Equal("", harness.Items);

                // Reload rereads the model file, so the update and Extra must both have been
                // written to it. DbTableSynchronizing then relists the names and shows the first
                // one, Extra.
                harness.Data.Reload();
                Fire(harness, "DbTableSynchronizing", new DbCmdEventArgs());
                Assert.Equal(new[] { "Extra", "Pumping", "Upstream" }, harness.Listed);
                Assert.Equal("msm_Weir: W2", harness.Items);
                SelectListed(harness, "Pumping");
                // Pumping now shows the N4 that the update stored before the reload.
                Assert.Equal("msm_Node: N4", harness.Items);
            }
        }

        [Fact]
        public void ClosingTheWindowTakesTheViewOutOfTheWorkItem()
        {
            using (var harness = new Harness())
            {
                Form window = harness.View.FindForm();

                window.Close();

                // Closing removes the view from the work item and hides the window.
                Assert.Null(harness.WorkItem.SmartParts.Get("SelectionView"));
                Assert.False(window.Visible);
                // There is no assertion here: the test fails only if handling MapInitialized after
                // the close throws.
                Fire(harness, "MapInitialized", new EventArgs<InvokeReason>(InvokeReason.ProjectOpened));
            }
        }

        [Fact]
        public void ButtonsThatNeedASelectedNameSayOneSelectionWhenNoneIs()
        {
            using (var harness = new Harness())
            {
                harness.Map.SetSelectionMuids(new Dictionary<string, List<string>> { { "msm_Weir", new List<string> { "W1" } } });
                harness.Find<TreeView>("listTreeView").SelectedNode = null;

                // With W1 on the map and no name selected, each button except buttonEditSelection
                // shows the OneSelection text, answered OK.
                foreach (string button in SelectionButtons.Where(button => button != "buttonEditSelection"))
                    Assert.Equal(OneSelection, Harness.AnswerMessage(DialogResult.OK, () => harness.Click(button)));

                // Nothing changed: Pumping keeps its items, Retrieve left W1 selected and delete
                // removed no name.
                Assert.Equal(new[] { "msm_Node N3", "msm_Pump P1" }, Stored(harness, "Pumping"));
                Assert.Equal(new[] { "W1" }, harness.Map.GetSelectedMuids("msm_Weir"));
                Assert.Equal(new[] { "Pumping", "Upstream" }, harness.Listed);
            }
        }
    }
}
