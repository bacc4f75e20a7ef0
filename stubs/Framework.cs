// Stand-in for the suite's own framework (namespace Obsalin), which the host program ships and
// which is not here: the base form, the account, the app folders, the translated texts (CT), the
// waiting dialog, the browser panel and its settings, and the lead, target and log records.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Sunny.UI;
using WebView2.DevTools.Dom;
using WebView = Microsoft.Web.WebView2.WinForms.WebView2;
using HtmlElement = WebView2.DevTools.Dom.HtmlElement;

namespace Obsalin
{
    public class FrmWithCallBack : UIForm
    {
        /// <summary>The object that runs the work; handed to the waiting dialog.</summary>
        public object RunClass { get; set; }

        /// <summary>Raised when the user asks the run to stop from a dialog it handed RunClass to.</summary>
        public event Action StopRequested;

        public FrmWithCallBack() => RunClass = this;

        public void RequestStop() => StopRequested?.Invoke();

        public void AxBusy(bool busy) => Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
    }

    public class Account
    {
        public string Code { get; set; }
        public string Id { get; set; }
    }

    public static class App
    {
        /// <summary>The suite's folder on this machine.</summary>
        public static string Folder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Obsalin");
        public static string PathSessions => Path.Combine(Folder, "Sessions") + Path.DirectorySeparatorChar;
    }

    /// <summary>The translated texts, here with their English defaults.</summary>
    public class CT : BaseConfig<CT>
    {
        public string Category { get; set; } = "Category";
        public string LimitResults { get; set; } = "Limit results";
        public string Data { get; set; } = "Data";
        public string SaveToList { get; set; } = "Save to list";
        public string Options { get; set; } = "Options";
        public string IsDebug { get; set; } = "Debug";
        public string IsLoadImages { get; set; } = "Load images";
        public string Start { get; set; } = "Start";
        public string Stop { get; set; } = "Stop";
        public string Continue { get; set; } = "Continue";
        public string ExportToExcel { get; set; } = "Export to Excel";
        public string OtherOptions { get; set; } = "Other options";
        public string Actions { get; set; } = "Actions";
        public string ClearCache { get; set; } = "Clear cache";
        public string Test { get; set; } = "Test";
        public string Process { get; set; } = "Process";
        public string Results { get; set; } = "Results";
        public string Logs { get; set; } = "Logs";
        public string ReadyToStart { get; set; } = "Ready to start";
        public string Starting { get; set; } = "Starting";
        public string StopByUser { get; set; } = "Stopped by user";
        public string NoResultStop { get; set; } = "No results found, stopped";
        public string SelectListBeforeStart { get; set; } = "Tick a list in \"Save to list\" before starting";
        public string SessionNotCompleted { get; set; } = "The last run of [TOOLNAME] was not completed. Continue it?";
        public string Saved { get; set; } = "Saved to lists: {0} inserted, {1} updated, {2} ignored";
        public string NewListName { get; set; } = "Name of the new list";
        public string CacheCleared { get; set; } = "Cache cleared";
    }

    /// <summary>Counts MustWaitSecond down, then closes; its Stop button asks RunClass to stop the run.</summary>
    public class FrmWaitingSmall : Form
    {
        private readonly Label counter = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly Button stop = new Button { Dock = DockStyle.Right, Width = 60, Text = CT.Current.Stop };
        private readonly Timer timer = new Timer { Interval = 1000 };

        public object RunClass { get; set; }
        public int MustWaitSecond { get; set; }
        public bool ShowCounter { get; set; }

        public FrmWaitingSmall()
        {
            StartPosition = FormStartPosition.Manual;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            Size = new Size(160, 60);
            Controls.Add(counter);
            Controls.Add(stop);
            timer.Tick += (s, e) => Count();
            stop.Click += (s, e) =>
            {
                (RunClass as FrmWithCallBack)?.RequestStop();
                MustWaitSecond = 0;
                Count();
            };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Count();
            timer.Start();
        }

        private void Count()
        {
            if (MustWaitSecond <= 0)
            {
                timer.Stop();
                Close();
                return;
            }
            counter.Text = ShowCounter ? MustWaitSecond + " s" : "";
            MustWaitSecond--;
        }
    }

    public class ObsalinBrowserConfig
    {
        public bool IsDefaultImageDetection { get; set; }
        public string SessionFolder { get; set; }
        public string OpeningUrl { get; set; }
        public bool AutoInitBrowser { get; set; }
        public bool AutoInitDriver { get; set; }
        public bool AutoOpenDevTools { get; set; }
        public bool IsAllowImages { get; set; }
        public bool DeleteFolderBeforeStart { get; set; }
        public bool IsDebug { get; set; }
        /// <summary>How long to wait for an element, in milliseconds.</summary>
        public int DefaultTimeout { get; set; } = 10000;
    }

    public class ObsalinEventArgs : EventArgs
    {
        public ObsalinEventArgs(string url) => Url = url;
        public string Url { get; }
    }

    /// <summary>The browser panel: the WebView2 control and the driver over its pages.</summary>
    public class AxBrowser
    {
        public ObsalinBrowserConfig Cfg { get; }
        public WebView WebView { get; } = new WebView { Dock = DockStyle.Fill };

        public event Action BrowserInitiated;
        public event Action BrowserReady;
        public event Action<WebView2DevToolsContext> DriverInitiated;
        public event EventHandler<ObsalinEventArgs> ResponseFiltered;

        public AxBrowser(ObsalinBrowserConfig cfg) => Cfg = cfg;

        public Task InitBrowser()
        {
            if (Cfg.DeleteFolderBeforeStart && Directory.Exists(Cfg.SessionFolder))
                Directory.Delete(Cfg.SessionFolder, true);
            Directory.CreateDirectory(Cfg.SessionFolder);
            WebView.CacheFolder = Cfg.SessionFolder;
            BrowserInitiated?.Invoke();
            BrowserReady?.Invoke();
            return Task.FromResult(0);
        }

        /// <summary>Opens url (Cfg.OpeningUrl when empty), then hands on a driver over the page.</summary>
        public async Task InitDriver(string url)
        {
            WebView.Source = new Uri(string.IsNullOrEmpty(url) ? Cfg.OpeningUrl : url);
            await WebView.Loading;
            DriverInitiated?.Invoke(new WebView2DevToolsContext(WebView));
        }

        /// <summary>An address holding one of the filters is not loaded, and ResponseFiltered is raised.</summary>
        public void InitFilterUrl(string[] filters, CoreWebView2WebResourceContext context)
        {
            WebView.IsBlocked = uri =>
            {
                bool filtered = filters.Any(f => f.Length > 0 && uri.ToString().Contains(f));
                if (filtered)
                    ResponseFiltered?.Invoke(this, new ObsalinEventArgs(uri.ToString()));
                return filtered;
            };
        }

        public void DisposeBrowser() => WebView.Dispose();
    }

    public static class StringHelper
    {
        public static bool IsNumber(string text) => int.TryParse(text, out _);
    }

    public static class WebView2Helper
    {
        /// <summary>Waits up to timeout milliseconds for the selector; what it found, empty on time-out.</summary>
        public static async Task<HtmlElement[]> WaitElementsSafe(WebView2DevToolsContext driver, string selector, bool visible, int timeout)
        {
            var until = DateTime.Now.AddMilliseconds(timeout);
            do
            {
                var found = await driver.QuerySelectorAllAsync(selector);
                if (found.Length > 0) return found;
                await Task.Delay(100);
            } while (DateTime.Now < until);
            return new HtmlElement[0];
        }
    }

    public class Lead
    {
        public string ExtId { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Url { get; set; }
        public string ToolCode { get; set; }
        public string Category { get; set; }
        public string Country { get; set; }
        /// <summary>True once the lead went into the ticked lists.</summary>
        public bool IsSaved { get; set; }
    }

    public class LeadTarget
    {
        public LeadTarget(string extId, string summary, string url, string toolCode, string keyword)
        {
            ExtId = extId;
            Summary = summary;
            Url = url;
            ToolCode = toolCode;
            Keyword = keyword;
        }

        public string ExtId { get; }
        public string Summary { get; }
        public string Url { get; }
        public string ToolCode { get; }
        public string Keyword { get; }
    }

    public class Log
    {
        public DateTime Time { get; set; } = DateTime.Now;
        public string Tool { get; set; }
        public string Message { get; set; }
        public string Category { get; set; }
        public string Detail { get; set; }
    }
}
