/*
 * Runs the tool's form against a local HTTP server and drives it from the test thread. Site serves
 * files from a "site" folder beside the test binaries on a loopback port chosen by the OS, one
 * connection at a time. Tool builds the form with a shared account and a Menu that records calls,
 * points it at Site.Url, starts it, and pumps the message loop until the process button is
 * enabled. Tests then click controls found by name, answer dialogs through polling timers, and
 * read the form's private fields and methods by reflection. Tests run one at a time because they
 * share the static App.Folder, the server and the form's settings.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Serves the site stand-in's pages on 127.0.0.1 for the tests.</summary>
    public static class Site
    {
        /// <summary>
        /// Base address ending in "/", so tests append relative paths such as "companies/101".
        /// </summary>
        public static readonly string Url;

        static Site()
        {
            // Port 0 makes the OS pick a free port, which is read back from LocalEndpoint once the
            // listener has started.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/";
            string root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");
            // Background thread, so it does not keep the test process alive once the tests end.
            new Thread(() =>
            {
                while (true)
                    using (var client = listener.AcceptTcpClient())
                    using (var stream = client.GetStream())
                    {
                        // Only the request line is read, so "GET /companies/102 HTTP/1.1" gives
                        // "companies/102"; if no line arrives, the path is "" and index.html is
                        // served.
                        var path = new StreamReader(stream).ReadLine()?.Split(' ')[1].TrimStart('/') ?? "";
                        var file = Path.Combine(root, path == "" ? "index.html" : path);
                        // A missing file gets an empty body with the 404 status.
                        var body = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
                        // Every reply is labelled text/html, and "Connection: close" matches the
                        // stream and client being disposed after each reply.
                        var head = Encoding.ASCII.GetBytes($"HTTP/1.1 {(File.Exists(file) ? "200 OK" : "404 Not Found")}\r\nContent-Type: text/html\r\nContent-Length: {body.Length}\r\nConnection: close\r\n\r\n");
                        stream.Write(head, 0, head.Length);
                        stream.Write(body, 0, body.Length);
                    }
            }) { IsBackground = true }.Start();
        }
    }

    /// <summary>The host's menu: records each call.</summary>
    public class Menu : DynamicObject
    {
        public readonly List<string> Calls = new List<string>();

        /// <summary>
        /// Every member call on the dynamic menu succeeds and returns null; only the name is kept,
        /// in call order, and the arguments are dropped.
        /// </summary>
        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            Calls.Add(binder.Name);
            result = null;
            return true;
        }
    }

    /// <summary>Opens the tool as the host does and works it through its controls.</summary>
    public sealed class Tool : IDisposable
    {
        public static readonly Account Account = new Account { Code = "t", Id = "1" };
        public readonly FrmLocantoInternational Form;
        public readonly Menu Menu = new Menu();
        /// <summary>
        /// Kept so Dispose can stop the dialog pollers before the next test opens its own dialogs.
        /// </summary>
        private readonly List<System.Windows.Forms.Timer> timers = new List<System.Windows.Forms.Timer>();

        /// <summary>A fresh App folder holding one list, "Leads".</summary>
        public static void NewFolder()
        {
            // A new GUID folder on each call, so each test class constructor gives its test an
            // empty store.
            App.Folder = Path.Combine(Path.GetTempPath(), "obsalin-" + Guid.NewGuid());
            // This becomes list 0, the node that Start ticks.
            ListService.AddList(Account, "Leads");
        }

        /// <summary>
        /// With continueLast null, no continue prompt is expected; true or false answers that
        /// prompt Yes or No.
        /// </summary>
        public Tool(bool? continueLast = null)
        {
            // Lets continuations that the form posts run on this thread while Pump calls DoEvents.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new FrmLocantoInternational(Account, Menu) { UrlUtama = Site.Url };
            Form.FormClosed += (s, e) => Form.Stop();
            Form.Show();
            bool asked = continueLast == null;
            if (!asked)
                OnDialog(d => { asked = true; d.DialogResult = continueLast.Value ? DialogResult.Yes : DialogResult.No; });
            Form.Start();
            // The comparison reads as (Driver != null) == continueLast.HasValue: the driver must
            // be set only when a continue prompt was answered.
            Assert.True(Pump(() => asked && Find<Button>("BtnProses").Enabled && Get<object>("Driver") != null == continueLast.HasValue));
            // Removes the wait between detail pages after start-up has loaded the session
            // settings.
            Cfg.IntervalDetailMin = Cfg.IntervalDetailMax = 0;
        }

        /// <summary>
        /// Searches nested controls; Single throws if the name is missing or found twice.
        /// </summary>
        public T Find<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();

        /// <summary>
        /// Looks only at direct children, which must hold exactly one control of type T.
        /// </summary>
        public static T Find<T>(Control parent) where T : Control => parent.Controls.OfType<T>().Single();

        public ToolStripMenuItem FindItem(string menu, string item) => (ToolStripMenuItem)Get<ContextMenuStrip>(menu).Items[item];

        public T Get<T>(string field) => (T)typeof(FrmLocantoInternational).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public object Call(string method, params object[] args) => typeof(FrmLocantoInternational).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);

        public AppSession Session => Get<AppSession>("Session");
        public AppSettings Cfg => Session.Cfg;
        public AxScrape Result => Get<AxScrape>("Result");
        public AxLog Log => Get<AxLog>("Log");
        public AxBrowser Browser => Get<AxBrowser>("Browser");
        /// <summary>
        /// Idle needs both: the button shows the start label again and the session is no longer
        /// processing.
        /// </summary>
        public bool Idle => Find<Button>("BtnProses").Text == CT.Current.Start && !Session.IsProcessing;

        /// <summary>Ticks the list and starts a run of limit targets.</summary>
        public void Start(int limit)
        {
            Find<TreeView>("SaveToList").Nodes[0].Checked = true;
            Find<TextBox>("LimitResults").Text = limit.ToString();
            Find<Button>("BtnProses").PerformClick();
        }

        public void Run(int limit)
        {
            Start(limit);
            // && binds tighter than ||, so the wait ends on an idle run with results, or on the
            // no-result stop message alone.
            Assert.True(Pump(() => Idle && Result.Datas.Count > 0 || Log.Datas.Any(l => l.Message == CT.Current.NoResultStop)));
        }

        /// <summary>
        /// Recurses into every child, so buttons inside panels are found as well.
        /// </summary>
        public static IEnumerable<Button> Buttons(Control c) => c.Controls.OfType<Control>().SelectMany(Buttons).Concat(c.Controls.OfType<Button>());

        /// <summary>Acts on the next dialog that opens over the form, as a user would, until it is gone.</summary>
        public void OnDialog(Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timers.Add(timer);
            bool acted = false;
            timer.Tick += (s, e) =>
            {
                // The dialog is any visible open form other than the tool's own form.
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is FrmLocantoInternational) && f.Visible);
                if (dialog != null)
                    act(dialog);
                else if (acted)
                    timer.Stop();
                // The timer stops only after a dialog has been seen and then gone; until one
                // appears it keeps polling until Dispose.
                acted |= dialog != null;
            };
            timer.Start();
        }

        public static bool Pump(Func<bool> until, int ms = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end)
            {
                // DoEvents runs timers, clicks and posted work on this thread between checks.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checks one final time, so false means the deadline passed with the condition unmet.
            return until();
        }

        public void Dispose()
        {
            timers.ForEach(t => t.Stop());
            if (!Form.IsDisposed) Form.Close();
            // A condition that never holds just pumps for 100 ms, letting the close and the
            // FormClosed call to Stop finish.
            Pump(() => false, 100);
        }
    }
}
