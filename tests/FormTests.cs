/*
 * xUnit tests that open the form through a Tool wrapper, set its controls and press its buttons,
 * then pump the message loop until the run settles and check the session, the Logs and Results
 * grids, the saved lists and the browser. Each check names controls by their designer names, so
 * renaming a control breaks the matching test. The cut-off tests run CutOffRun first, which closes
 * a form in the middle of a run, and then open a new Tool that either continues that run or
 * refuses it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiniExcelLibs;
using Obsalin;
using Xunit;

namespace Tests
{
    public class FormTests
    {
        /// <summary>
        /// xUnit builds a new FormTests for each test, so Tool.NewFolder runs before every one of
        /// them.
        /// </summary>
        public FormTests() => Tool.NewFolder();

        [Fact]
        public void OpenLaysOutTranslatesFillsListsAndGetsReady()
        {
            using var tool = new Tool();
            Assert.Equal(CT.Current.Category, tool.Find<Label>("LblCategory").Text);
            Assert.Equal(CT.Current.Start, tool.Find<Button>("BtnProses").Text);
            Assert.Equal("Leads", tool.Find<TreeView>("SaveToList").Nodes[0].Text);
            Assert.Contains(tool.Browser.WebView, tool.Find<SplitContainer>("MainContainer").Panel1.Controls.Cast<Control>());
            Assert.True(tool.Find<Button>("BtnActions").Enabled);
            Assert.Equal(CT.Current.ReadyToStart, tool.Log.Datas.Single().Message);
        }

        [Fact]
        public void StartWithNoListTickedWarnsAndStartsNothing()
        {
            using var tool = new Tool();
            string warning = null;
            // The handler keeps the warning text, taken from a control showing
            // SelectListBeforeStart or else from the dialog title, then clicks the dialog's first
            // button so that the modal dialog closes and PerformClick can return.
            tool.OnDialog(d => { warning = d.Controls.Cast<Control>().Select(c => c.Text).FirstOrDefault(t => t == CT.Current.SelectListBeforeStart) ?? d.Text; Tool.Buttons(d).First().PerformClick(); });
            tool.Find<Button>("BtnProses").PerformClick();
            Assert.NotNull(warning);
            // A run that did not start leaves the session idle and makes no menu calls.
            Assert.False(tool.Session.IsProcessing);
            Assert.Empty(tool.Menu.Calls);
        }

        [Fact]
        public void ScrapeCollectsTargetsOnceUpToTheLimitAndSavesTheLeads()
        {
            using var tool = new Tool();
            // Start(4) gives a limit of four, so the targets are ids 101 to 104, each once and in
            // order, and the progress bar ends at 4.
            tool.Start(4);
            Assert.Equal(CT.Current.Stop, tool.Find<Button>("BtnProses").Text);
            // Pump runs the message loop until the condition holds and returns whether it held
            // before giving up.
            Assert.True(Tool.Pump(() => tool.Idle && tool.Result.Datas.Count > 0));
            Assert.Equal(new[] { "101", "102", "103", "104" }, tool.Session.Targets.Select(t => t.ExtId));
            Assert.Equal("Flat to rent, city centre (104)", tool.Result.Datas[3].Name);
            Assert.Equal("+4420700101", tool.Result.Datas[0].Phone);
            Assert.Equal(4, tool.Find<ProgressBar>("Progres").Value);
            Assert.Equal(4, ListService.GetLists(Tool.Account)[0].Leads.Count);
            Assert.Equal(4, tool.Session.JmlInsert);
            Assert.True(tool.Find<TreeView>("SaveToList").Enabled);
            // The session folder holds one file, and it contains the form's title.
            Assert.Contains(tool.Form.Text, File.ReadAllText(Directory.GetFiles(App.PathSessions).Single()));
        }

        [Fact]
        public void StartWithAnEmptyLimitKeepsTheLastLimitAndRuns()
        {
            using var tool = new Tool();
            tool.Find<TextBox>("LimitResults").Text = "2";
            // Clearing the limit after typing 2 keeps 2 as the limit, so the run below collects
            // two targets.
            tool.Find<TextBox>("LimitResults").Text = "";
            tool.Find<TreeView>("SaveToList").Nodes[0].Checked = true;
            tool.Find<Button>("BtnProses").PerformClick();
            Assert.True(Tool.Pump(() => tool.Idle && tool.Result.Datas.Count > 0));
            Assert.Equal(2, tool.Session.Targets.Count);
        }

        [Fact]
        public void StopClickEndsTheRunAndGivesTheControlsBack()
        {
            using var tool = new Tool();
            tool.Form.UrlUtama = Site.Url + "companies/101";
            tool.Browser.Cfg.DefaultTimeout = 2000;
            tool.Start(10);
            // With a condition that never holds, Pump only runs the loop for 300 ms and lets the
            // run get under way.
            Tool.Pump(() => false, 300);
            Assert.Equal(CT.Current.Stop, tool.Find<Button>("BtnProses").Text);
            tool.Find<Button>("BtnProses").PerformClick();
            // Stopping is complete when the tool is idle and the Category control is enabled
            // again.
            Assert.True(Tool.Pump(() => tool.Idle && tool.Find<Control>("Category").Enabled));
            Assert.Contains(tool.Log.Datas, l => l.Message == CT.Current.StopByUser);
            Assert.Empty(tool.Session.Targets);
        }

        [Fact]
        public void StopInTheWaitingDialogStopsTheRun()
        {
            using var tool = new Tool();
            // Equal minimum and maximum fix the wait between detail pages, so the waiting dialog
            // opens after the first lead.
            tool.Cfg.IntervalDetailMin = tool.Cfg.IntervalDetailMax = 5;
            // Clicking Stop in that dialog asks the form to stop the run, which ends with the
            // single lead fetched before the wait.
            tool.OnDialog(d => Tool.Buttons(d).Single(b => b.Text == CT.Current.Stop).PerformClick());
            tool.Start(10);
            Assert.True(Tool.Pump(() => tool.Idle && tool.Result.Datas.Count > 0, 4000));
            Assert.Single(tool.Result.Datas);
        }

        /// <summary>The host closes the tool while a run waits between two pages.</summary>
        private static void CutOffRun()
        {
            using var first = new Tool();
            first.Cfg.IntervalDetailMin = first.Cfg.IntervalDetailMax = 1;
            // The handler closes the waiting dialog and queues a close of the form, so the form
            // goes away between two pages and leaves an unfinished session behind.
            first.OnDialog(d => { d.Close(); first.Form.BeginInvoke(new Action(first.Form.Close)); });
            first.Start(6);
            Assert.True(Tool.Pump(() => first.Form.IsDisposed));
        }

        [Fact]
        public void RunCutOffIsOfferedAndContinuedOnNextOpen()
        {
            CutOffRun();
            using var tool = new Tool(continueLast: true);
            Assert.True(tool.Find<Button>("BtnContinue").Visible);
            // After continuing, the session's lists are the very objects shown in the Logs and
            // Results grids, not copies.
            Assert.Same(tool.Session.Logs, tool.Log.Datas);
            Assert.Same(tool.Session.Results, tool.Result.Datas);
            Assert.Equal(6, tool.Session.Targets.Count);
            tool.Find<Button>("BtnContinue").PerformClick();
            // Continue finishes all six targets of the cut-off run and saves six leads to the
            // first list.
            Assert.True(Tool.Pump(() => tool.Idle && tool.Result.Datas.Count == 6));
            Assert.Equal(6, ListService.GetLists(Tool.Account)[0].Leads.Count);
        }

        [Fact]
        public void RunCutOffRefusedStartsAFreshSession()
        {
            CutOffRun();
            using var tool = new Tool(continueLast: false);
            Assert.False(tool.Find<Button>("BtnContinue").Visible);
            Assert.Empty(tool.Session.Targets);
            Assert.Empty(tool.Result.Datas);
        }

        [Fact]
        public void ExportWritesTheResultsToTheChosenFile()
        {
            using var tool = new Tool();
            tool.Run(2);
            string file = Path.Combine(App.Folder, "leads.xlsx");
            // Replacing AskFileName skips the save dialog and sends the export to a known path.
            tool.Result.AskFileName = title => file;
            tool.Find<Button>("BtnExportToExcel").PerformClick();
            // MiniExcel reads the sheet back as leads, whose URLs must match the grid's in the
            // same order.
            var rows = MiniExcel.Query<Lead>(file).ToList();
            Assert.Equal(tool.Result.Datas.Select(l => l.Url), rows.Select(r => r.Url));
        }

        [Fact]
        public void DoubleClickOnAResultOpensItsPage()
        {
            using var tool = new Tool();
            tool.Run(2);
            tool.Find<TabControl>("Tab1").SelectedIndex = 1;
            // The Results tab is selected and the loop is pumped for 200 ms before the grid is
            // used.
            Tool.Pump(() => false, 200);
            var grid = tool.Result.Controls.OfType<DataGridView>().Single();
            // OnCellDoubleClick is protected, so reflection calls it for row 0, and the grid's
            // handler raises OpenUrl with the first lead's URL.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
            // The browser's Source must now be that lead's URL.
            Assert.Equal(tool.Result.Datas[0].Url, tool.Browser.WebView.Source.ToString());
        }

        [Fact]
        public void OptionsReachTheSessionAndTheBrowser()
        {
            using var tool = new Tool();
            tool.Find<TextBox>("LimitResults").Text = "3";
            // Typing in LimitResults updates the session limit at once.
            Assert.Equal(3, tool.Session.TargetLimit);
            tool.Find<CheckBox>("IsDebug").Checked = true;
            tool.Find<CheckBox>("IsLoadImages").Checked = true;
            Assert.True(tool.Session.IsDebug && tool.Browser.Cfg.IsDebug && tool.Browser.Cfg.IsAllowImages);
            tool.Find<TreeView>("SaveToList").Nodes[0].Checked = true;
            // Pressing Enter in LimitResults starts the run, which stops at the limit of three
            // results.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tool.Find<TextBox>("LimitResults"), new object[] { new KeyEventArgs(Keys.Enter) });
            Assert.True(Tool.Pump(() => tool.Idle && tool.Result.Datas.Count > 0));
            Assert.Equal(3, tool.Result.Datas.Count);
        }

        [Fact]
        public void HostStopEndsTheRunAndDisposesTheBrowser()
        {
            using var tool = new Tool();
            tool.Form.CountNewMessage = 3;
            // ResetCount brings CountNewMessage from 3 back to 0.
            tool.Form.ResetCount();
            Assert.Equal(0, tool.Form.CountNewMessage);
            tool.Start(10);
            Assert.True(Tool.Pump(() => tool.Result.Datas.Count > 0));
            // A stop from the host ends processing at once and disposes the browser's WebView.
            tool.Form.Stop();
            Assert.False(tool.Session.IsProcessing);
            Assert.True(tool.Browser.WebView.IsDisposed);
        }
    }
}
