/*
 * Tests list and option controls on a fresh store holding only "Leads": adding lists through the
 * name dialog, refreshing from the store, editing run settings in the options grid, and clearing
 * the browser cache.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Obsalin;
using Xunit;

namespace Tests
{
    public class ListAndOptionTests
    {
        public ListAndOptionTests() => Tool.NewFolder();

        private static void AddList(Tool tool, string name)
        {
            // The dialog must hold exactly one TextBox; the name is typed there and the dialog is
            // accepted with OK.
            tool.OnDialog(d => { Tool.Find<TextBox>(d).Text = name; d.DialogResult = DialogResult.OK; });
            tool.Find<Button>("BtnAddList").PerformClick();
        }

        [Fact]
        public void AddListAddsTheNamedListToSaveToList()
        {
            using var tool = new Tool();
            // The surrounding spaces are trimmed, so the list is stored and shown as "Buyers".
            AddList(tool, " Buyers ");
            Assert.Equal(new[] { "Leads", "Buyers" }, tool.Find<TreeView>("SaveToList").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("Buyers", ListService.GetLists(Tool.Account)[1].Name);
        }

        [Fact]
        public void AddListWithAnEmptyNameAddsNothing()
        {
            using var tool = new Tool();
            // A name of only spaces adds nothing to the store or the tree.
            AddList(tool, "  ");
            Assert.Single(ListService.GetLists(Tool.Account));
            Assert.Single(tool.Find<TreeView>("SaveToList").Nodes);
        }

        [Fact]
        public void RefreshShowsAListAddedToTheStore()
        {
            using var tool = new Tool();
            // Written straight to the store; the tree shows it only after Refresh.
            ListService.AddList(Tool.Account, "Sellers");
            tool.Find<Button>("BtnRefreshList").PerformClick();
            Assert.Equal("Sellers", tool.Find<TreeView>("SaveToList").Nodes[1].Text);
        }

        [Fact]
        public void OtherOptionsChangeTheRunsSettingsAndFilterTheBrowser()
        {
            using var tool = new Tool();
            tool.OnDialog(d =>
            {
                // The grid edits the settings object itself, and accepting saves it to the single
                // session file checked below.
                var cfg = (AppSettings)Tool.Find<PropertyGrid>(d).SelectedObject;
                cfg.IsSaveOnlyHasPhone = true;
                cfg.FilterUrls = "companies/102";
                d.DialogResult = DialogResult.OK;
            });
            tool.Find<Button>("BtnOtherOptions").PerformClick();
            Assert.Contains("companies/102", File.ReadAllText(Directory.GetFiles(App.PathSessions).Single()));
            string filtered = null;
            tool.Browser.ResponseFiltered += (s, e) => filtered = e.Url;
            tool.Run(3);
            Assert.EndsWith("companies/102", filtered);
            // Of targets 101 to 103, the filter drops 102 and the phone rule drops 103, as in the
            // phone-only rule test.
            Assert.Equal(new[] { "101" }, tool.Result.Datas.Select(l => l.ExtId));
        }

        [Fact]
        public void ClearCacheEmptiesTheBrowsersSessionFolder()
        {
            using var tool = new Tool();
            tool.Run(1);
            Assert.NotEmpty(Directory.GetFileSystemEntries(tool.Browser.Cfg.SessionFolder));
            tool.FindItem("MnActions", "MnClearCache").PerformClick();
            Assert.Empty(Directory.GetFileSystemEntries(tool.Browser.Cfg.SessionFolder));
            // Clearing also logs a message, which must be the latest entry.
            Assert.Equal(CT.Current.CacheCleared, tool.Log.Datas.Last().Message);
        }
    }
}
