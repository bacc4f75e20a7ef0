/*
 * This file keeps the session and gathers lead details. The session, with its leads and logs, is
 * written as JSON to a file for each account. Once the browser driver is ready, GetList fills
 * Session.Targets from the list page. GetDetail then visits each target not yet in the results and
 * builds a Lead from the page heading and the first tel: link. After that loop, every unsaved lead
 * is saved into each ticked list. Handlers let the user add or refresh lists, edit a copy of the
 * options, and clear the browser cache folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Mapster;
using Newtonsoft.Json;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmLocantoInternational : FrmWithCallBack
    {
        /// <summary>
        /// Only SaveToMyObsaLin takes this lock, so two callers cannot both save the same lead
        /// before it is marked IsSaved.
        /// </summary>
        private readonly object SaveLock = new object();

        /// <summary>
        /// There is one file per account code, account id and tool. For example, code demo and id 1
        /// give demo_1_&lt;ToolCode&gt;.json under App.PathSessions.
        /// </summary>
        private string SessionFile => Path.Combine(App.PathSessions, $"{Account.Code}_{Account.Id}_{ToolCode}.json");

        private void SaveSession(bool force)
        {
            // The current result and log rows are copied into Session before it is serialised, so
            // the file holds what the grids show. The folder is created first so that a missing
            // directory does not fail the write.
            Session.SetData(Result.Datas, Log.Datas);
            Directory.CreateDirectory(App.PathSessions);
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session));
        }

        /// <summary>
        /// The tree is rebuilt from ListService on each call and cleared first, so a refresh does
        /// not duplicate nodes. Each node's Name holds the list id and its Text holds the list
        /// name.
        /// </summary>
        private Task SetDataList()
        {
            SaveToList.Nodes.Clear();
            foreach (var list in ListService.GetLists(Account))
                SaveToList.Nodes.Add(list.Id, list.Name);
            return Task.FromResult(0);
        }

        private void OnBrowserReady()
        {
            // The opening and filter URLs must be set on the browser config before StartSession,
            // which may start the driver straight away.
            Browser.Cfg.OpeningUrl = GetOpeningUrl();
            ApplyFilterUrls();
            StartSession();
        }

        private async void OnDriverInitiated(WebView2DevToolsContext driver)
        {
            Driver = driver;
            // The driver is kept even when idle, but a scrape only runs while Session.IsProcessing
            // is set. Any failure is logged and the controls are reset.
            if (!Session.IsProcessing)
                return;
            BtnProses.Enabled = true;
            try
            {
                Browser.WebView.Source = new Uri(GetOpeningUrl());
                await GetList();
                GetDetail();
            }
            catch (Exception ex)
            {
                AddLog($"{nameof(OnDriverInitiated)} >>> {ex.Message}", nameof(OnDriverInitiated), true);
                ResetControls();
            }
        }

        private async void GetDetail()
        {
            try
            {
                Session.LastProcess = "List";
                SaveSession(false);
                // Targets already in Result with the same ExtId are skipped, which lets a
                // continued session resume. For example, 50 targets with 20 done give a maximum of
                // 50 and a starting value of 20.
                var targets = Session.Targets.Where(t => !Result.Datas.Any(l => l.ExtId == t.ExtId)).ToList();
                Progres.Maximum = Session.Targets.Count;
                Progres.Value = Session.Targets.Count - targets.Count;
                Progres.Visible = true;
                var random = new Random();
                var listPage = new Uri(GetOpeningUrl());
                foreach (var target in targets)
                {
                    // This is checked on each pass, so pressing Stop ends the loop after the
                    // current target.
                    if (!Session.IsProcessing)
                        break;
                    // target.Url is resolved against the list page, so relative links from GetList
                    // work and absolute links replace it.
                    Browser.WebView.Source = new Uri(listPage, target.Url);
                    var title = await Driver.QuerySelectorAsync("h1");
                    // The phone is the href without its 4-character prefix, so tel:+123 gives
                    // +123. With no such link, the phone is empty.
                    var tel = await Driver.QuerySelectorAsync("a[href^='tel:']");
                    var lead = new Lead
                    {
                        ExtId = target.ExtId,
                        Name = title == null ? target.Summary : await title.GetText(),
                        Phone = tel == null ? "" : (await tel.GetAttributeAsync("href")).Substring(4),
                        Url = Browser.WebView.Source.ToString(),
                        ToolCode = ToolCode,
                        Category = Session.Category,
                        Country = Session.Country
                    };
                    // When IsSaveOnlyHasPhone is set, leads without a phone still count toward
                    // progress but are not stored.
                    if (!Session.Cfg.IsSaveOnlyHasPhone || lead.Phone != "")
                    {
                        Result.Datas.Add(lead);
                        Result.AdaPerubahan = true;
                    }
                    IncrementProgress();
                    // The upper bound of Random.Next is exclusive, hence the +1, so the pause can
                    // be anything from IntervalDetailMin to IntervalDetailMax inclusive.
                    ShowWaiting(random.Next(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax + 1));
                }
            }
            catch (Exception ex)
            {
                AddLog($"{nameof(GetDetail)} >>> {ex.Message}", nameof(GetDetail), true);
            }
            if (IsDisposed)
                return; // closed while running: the saved session stays unfinished, to be continued
            // This is reached after a normal end, after Stop, or after a caught error, so the
            // collected leads are saved and the counts are logged in each case.
            SaveToMyObsaLin();
            AddLog(string.Format(CT.Current.Saved, Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored), nameof(SaveToMyObsaLin), true);
            ResetControls();
        }

        /// <summary>Saves each lead not saved yet into every ticked list; runs on the timer's thread too.</summary>
        private void SaveToMyObsaLin()
        {
            // ToArray takes a snapshot, so leads added meanwhile do not break the loop. A lead is
            // marked saved after all ticked lists are tried. With no list ticked, it is marked
            // without any save.
            lock (SaveLock)
                foreach (var lead in Result.Datas.ToArray().Where(l => !l.IsSaved))
                {
                    foreach (var listId in Session.ListIds)
                        switch (ListService.SaveLead(Account, listId, lead))
                        {
                            case SaveResult.Inserted: Session.JmlInsert++; break;
                            case SaveResult.Updated: Session.JmlUpdate++; break;
                            default: Session.JmlIgnored++; break;
                        }
                    lead.IsSaved = true;
                }
        }

        private void BtnAddList_Click(object sender, EventArgs e)
        {
            string name = "";
            // Cancelled or blank input adds nothing, and the name is trimmed before it is stored.
            if (InputStringDialog(ref name, CT.Current.NewListName) && name.Trim() != "")
            {
                ListService.AddList(Account, name.Trim());
                SetDataList();
            }
        }

        private void BtnRefreshList_Click(object sender, EventArgs e) => SetDataList();

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            // The dialog edits an adapted copy, so cancelling leaves Session.Cfg as it was. On OK
            // the copy replaces it, the session is saved and the filter URLs are rebuilt.
            var cfg = Session.Cfg.Adapt<AppSettings>();
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            using var dialog = new Form { Text = CT.Current.OtherOptions, Size = new Size(420, 480), AcceptButton = ok, StartPosition = FormStartPosition.CenterParent };
            dialog.Controls.Add(new PropertyGrid { SelectedObject = cfg, Dock = DockStyle.Fill });
            dialog.Controls.Add(ok);
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            Session.Cfg = cfg;
            SaveSession(false);
            ApplyFilterUrls();
        }

        private void MnClearCache_Click(object sender, EventArgs e)
        {
            // The folder is deleted with all its contents and then recreated empty, so the browser
            // still has a folder to use.
            Directory.Delete(Browser.Cfg.SessionFolder, true);
            Directory.CreateDirectory(Browser.Cfg.SessionFolder);
            AddLog(CT.Current.CacheCleared, nameof(MnClearCache), true);
        }
    }
}
