/*
 * A Windows Forms window runs a scraping session in an embedded WebView2 browser and shows results
 * and logs on their own tabs. It is exposed to COM with an auto-dual class interface. The
 * constructor restores the saved session or creates a new one, then wires up the result grid, the
 * stop request and two timers. It then builds the browser through SetupBrowser, which takes its
 * first address from GetOpeningUrl. The process button, the Enter or Tab key in the limit box, and
 * StopRequested all go through one toggle that chooses StartScrape or StopScrape from
 * Session.IsProcessing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using AngleSharp.Html.Parser;
using Newtonsoft.Json;
using Sunny.UI;
using Action = System.Action;
using Timer = System.Timers.Timer;

namespace Obsalin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class FrmLocantoInternational : FrmWithCallBack
    {
        public Account Account;
        public dynamic FrmMenu;
        public int ToolId = 664;
        public string ToolCode = "LOC";
        public string ToolName = "LOCANTO.NET";
        public string UrlUtama = "https://www.Locanto.net/";

        public int CountNewMessage = 0;
        AxLog Log;
        AxScrape Result;
        AxBrowser Browser;
        AppSession Session;
        WebView2DevToolsContext Driver;
        /// <summary>
        /// Holds the saved IsProcessing flag before the constructor clears it, so it tells whether
        /// the previous run ended while still processing.
        /// </summary>
        private bool IsLastSessionNotCompleted = false;
        private DateTime LastUpdateSession = DateTime.Now;

        List<string> LstStr = new List<string>();
        private readonly HtmlParser Parser = new HtmlParser();
        /// <summary>
        /// Its SynchronizingObject is set to the form, so SaveSession runs on the UI thread every
        /// 30 seconds once enabled.
        /// </summary>
        private readonly Timer timerSaveSetting = new Timer()
        {
            Interval = 30 * 1000, Enabled = false
        };
        /// <summary>
        /// It has no SynchronizingObject, so its Elapsed handler runs on a thread-pool thread.
        /// </summary>
        private readonly Timer timerSaveToDb = new Timer()
        {
            Interval = 3 * 1000, Enabled = false
        };

        private IContainer components = null;
        private UISplitContainer MainContainer;
        private UITabControl Tab1;
        private TabPage TabProcess;
        private TabPage TabResult;
        private TabPage TabLogs;
        private UIButton BtnProses;
        private UICheckBox IsLoadImages;
        private UIButton BtnExportToExcel;
        private UILabel LblOptions;
        private UILabel LblLimitResults;
        private UITextBox LimitResults;
        private UILabel LblData;
        private UICheckBox IsDebug;
        private UIButton BtnActions;
        private UIProcessBar Progres;
        private UIButton BtnOtherOptions;
        private UIProgressIndicator Waiting;
        private System.Windows.Forms.Timer TimerWaiting;
        private UIComboBox Category;
        private UILabel LblCategory;
        private UIButton BtnContinue;
        private UILabel LblSaveToList;
        private UIComboTreeView SaveToList;
        private UISymbolButton BtnAddList;
        private UISymbolButton BtnRefreshList;
        private UIContextMenuStrip MnActions;
        private ToolStripMenuItem MnClearCache;
        private ToolStripMenuItem MnTest;
        private UIComboBox Country;
        private UILabel LblCountry;

        public FrmLocantoInternational(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            Account = account;
            FrmMenu = frmMenu;
            // A missing session file gives a fresh session with default settings. An existing one
            // is deserialized as it stands.
            Session = File.Exists(SessionFile) ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile)) : new AppSession(ToolCode, ToolName, new AppSettings());
            IsLastSessionNotCompleted = Session.IsProcessing;
            // The flag is cleared after it is copied so that the first press of the process button
            // starts a run instead of stopping one.
            Session.IsProcessing = false;
            Log = new AxLog();
            TabLogs.Controls.Add(Log);
            Result = new AxScrape();
            TabResult.Controls.Add(Result);
            Result.OpenUrl += OnResultOpenUrl;
            // A stop request reuses the toggle, which stops the run only while
            // Session.IsProcessing is true.
            StopRequested += () => BtnProses_Click(this, EventArgs.Empty);
            timerSaveSetting.SynchronizingObject = this;
            timerSaveSetting.Elapsed += (s, e) => SaveSession(false);
            timerSaveToDb.Elapsed += OnTimerSaveToDb;
            // Adding the timers to the container ties their disposal to the form's disposal.
            components.Add(timerSaveSetting);
            components.Add(timerSaveToDb);
            LimitResults.Text = Session.TargetLimit.ToString();
            TranslateForm();
            SetupBrowser();
        }



        private void BtnProses_Click(object sender, EventArgs e)
        {
            // The same handler serves as both start and stop, so its effect depends on the current
            // flag.
            if (!Session.IsProcessing)
            {
                StartScrape();
            }
            else
            {
                StopScrape();
                AddLog(CT.Current.StopByUser, "Stop Click", true);
            }
        }
        private void BtnContinue_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action((() =>
            {
                ContinueLastProcess();
            })));
        }

        private void BtnExportToExcel_Click(object sender, EventArgs e) => Result.ExportData("Export to Excel");

        private void BtnActions_Click(object sender, EventArgs e) => BtnActions.ShowContextMenuStrip(MnActions, 0, BtnActions.Height);

        private void MnTest_Click(object sender, EventArgs e)
        {

        }

        private void LimitResults_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
                // Pressing Enter or Tab acts like the process button, so during a run these keys
                // stop it.
                BtnProses_Click(this,e);
            }
        }

        private void LimitResults_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(LimitResults.Text))
            {
                // Text that is not numeric is ignored, and TargetLimit keeps its last valid value.
                if(StringHelper.IsNumber(LimitResults.Text))
                    Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
            }
        }

        private void IsDebug_CheckedChanged(object sender, EventArgs e)
        {
            Session.IsDebug = IsDebug.Checked;
            // Browser is null until SetupBrowser has built it, so the setting is then stored only
            // in the session.
            if (Browser != null)
                Browser.Cfg.IsDebug = IsDebug.Checked;
        }
        
        private void IsLoadImages_CheckedChanged(object sender, EventArgs e)
        {
            // Unlike the debug flag, this choice is not written to the session.
            if (Browser != null)
                Browser.Cfg.IsAllowImages = IsLoadImages.Checked;
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
            }));
        }

        private void OnBrowserInitiated()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                }));
            }
            catch { }
        }
        private void OnResponseFiltered(object sender, ObsalinEventArgs e)
        {
        }
        private void OnResultOpenUrl(object sender, string e)
        {
            // Setting Source makes the embedded view navigate to the address sent by the result
            // grid.
            Browser.WebView.Source = new Uri(e);
        }

        private void OnTimerSaveToDb(object source, EventArgs e)
        {
            try
            {
                // Stopping the timer during the save keeps a slow save from overlapping the next
                // tick. The finally block restarts it even when the save throws.
                timerSaveToDb.Stop();
                SaveToMyObsaLin();
            }
            catch (Exception ex)
            {
                AddLog($"{nameof(OnTimerSaveToDb)} >>> {ex.Message}", nameof(OnTimerSaveToDb), true);
            }
            finally
            {
                timerSaveToDb.Start();
            }
        }




        #region Function


        private void SetupBrowser()
        {
            // The step value is written into the log message, so a failure shows which stage
            // broke: 1 is building the config and browser, 2 is attaching events, and 3 is adding
            // the view to the form.
            int step = 0;
            try
            {
                step = 1;
                // The session folder depends on the account code and id, which keeps each
                // account's browser data apart.
                var folder = string.Concat(new string[]
                {
                App.PathSessions,Account.Code,"陻",Account.Id,"椈"
                });
                string openingUrl = GetOpeningUrl();

                // Browser and driver setup are not started automatically, and the folder is kept
                // between runs.
                ObsalinBrowserConfig cfg = new ObsalinBrowserConfig
                {
                    IsDefaultImageDetection = true,
                    SessionFolder = folder,
                    OpeningUrl = openingUrl,
                    AutoInitBrowser = false,
                    AutoInitDriver = false,
                    AutoOpenDevTools = false,
                    IsAllowImages = IsLoadImages.Checked,
                    DeleteFolderBeforeStart = false,
                    IsDebug = IsDebug.Checked
                };


                this.Browser = new AxBrowser(cfg);
                step = 2;
                this.Browser.BrowserInitiated += OnBrowserInitiated;
                this.Browser.BrowserReady += OnBrowserReady;
                this.Browser.DriverInitiated += OnDriverInitiated;
                this.Browser.ResponseFiltered += OnResponseFiltered;
                step = 3;
                // The view is placed in the left panel of the split container, next to the tabs.
                this.MainContainer.Panel1.Controls.Add(Browser.WebView);

            }
            catch (Exception ex)
            {
                // A failure is logged instead of rethrown, so the form still opens, but Browser
                // may stay null.
                AddLog(string.Format("App:SetupBrowser:Step={0}:{1}", step, ex.Message), "SetupBrowser", true);
            }


        }
 
       
        private string GetOpeningUrl()
        {
            var categoryId = GetCategoryId(Session.Category);
            var countryId = GetCountryId(Session.Country);

            // Only the part before the first "|" of the country value is kept as the base address.
            countryId = countryId.SplitFirst("|", false);
            string openingUrl = "";
            // When a country resolves, the address is that base joined to the category id with a
            // fixed separator.
            if (countryId.IsNotNullOrEmpty())
            {
                openingUrl = countryId + "孛" + categoryId;
            }
            else
            {
                openingUrl = UrlUtama;
                // The fallback also overwrites the session's phone format and phone filter with
                // fixed values, so choosing no country changes these settings.
                Session.Cfg.PhoneFormat = "⤃⤸⤿⤢⤳⤲⥶⤅⤢⤷⤢⤳⤥⥶⥾⥽⥧⥿";
                Session.Cfg.FilterPhoneInitial = "荜荕荛";
            }
            return openingUrl;
        }

        /// <summary>
        /// The work is marshalled onto the UI thread because the busy indicator and child controls
        /// are updated. The browser stays alive, so a new run can start.
        /// </summary>
        private void StopScrape() => this.Invoke(new Action(() =>
        {
            AxBusy(false);
            Session.IsProcessing = false;
            Result?.Stop();
            Log?.Stop();
        }));


        /// <summary>
        /// Unlike StopScrape, this does not switch to the UI thread or clear the busy indicator. It
        /// also releases the driver and the browser.
        /// </summary>
        public void Stop()
        {
            Session.IsProcessing = false;
            Log?.Stop();
            Result?.Stop();
            Driver?.DisposeAsync();
            Browser?.DisposeBrowser();
        }

        /// <summary>
        /// Clears the counter that is reported back to callers as CountNewMessage.
        /// </summary>
        public void ResetCount()
        {
            CountNewMessage = 0;
        }

        #endregion


    }
}
