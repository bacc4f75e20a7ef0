// Stand-in for Microsoft.Web.WebView2 (its Edge engine cannot run here): a plain control whose
// Source loads the page over HTTP and parses it with AngleSharp, painting the address, the title
// and the page's text, and the Core enum the tool names.
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp.Dom;
using AngleSharp.Html.Parser;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }
}

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private static readonly HttpClient Http = new HttpClient();
        private Uri source;

        /// <summary>The page loaded last; empty while nothing is loaded.</summary>
        public IDocument Document { get; private set; } = new HtmlParser().ParseDocument("");
        /// <summary>The load of the current Source; done once the page is there.</summary>
        public Task Loading { get; private set; } = Task.FromResult(0);
        /// <summary>Tells whether an address must be kept out; such an address is not loaded.</summary>
        public Func<Uri, bool> IsBlocked { get; set; }
        /// <summary>Where loaded pages are cached (the browser's session folder); none when empty.</summary>
        public string CacheFolder { get; set; }

        public WebView2() => BackColor = Color.White;

        public Uri Source
        {
            get => source;
            set { source = value; Loading = Load(value); }
        }

        private async Task Load(Uri uri)
        {
            string html = "";
            if (IsBlocked?.Invoke(uri) != true)
            {
                try { html = await Http.GetStringAsync(uri); }
                catch (Exception ex) { html = "<title>" + ex.Message + "</title>"; }
            }
            if (uri != source) return;
            Document = new HtmlParser().ParseDocument(html);
            if (!string.IsNullOrEmpty(CacheFolder) && Directory.Exists(CacheFolder))
                File.WriteAllText(Path.Combine(CacheFolder, ((uint)uri.ToString().GetHashCode()) + ".html"), html);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            string text = source + "\n\n" + Document.Title + "\n\n" + Document.Body?.TextContent.Trim();
            e.Graphics.DrawString(text, Font, Brushes.Black, new RectangleF(6, 6, Width - 12, Height - 12));
        }
    }
}

namespace WebView2.DevTools.Dom
{
    /// <summary>Queries the page that the WebView2 stand-in loaded.</summary>
    public class WebView2DevToolsContext
    {
        private readonly global::Microsoft.Web.WebView2.WinForms.WebView2 view;
        private bool disposed;

        public WebView2DevToolsContext(global::Microsoft.Web.WebView2.WinForms.WebView2 view) => this.view = view;

        private async Task<IDocument> Page()
        {
            if (disposed) throw new ObjectDisposedException(nameof(WebView2DevToolsContext));
            await view.Loading;
            return view.Document;
        }

        public async Task<HtmlElement[]> QuerySelectorAllAsync(string selector)
        {
            var found = (await Page()).QuerySelectorAll(selector);
            var elements = new HtmlElement[found.Length];
            for (int i = 0; i < found.Length; i++) elements[i] = new HtmlElement(found[i]);
            return elements;
        }

        public async Task<HtmlElement> QuerySelectorAsync(string selector) => HtmlElement.Of((await Page()).QuerySelector(selector));

        public Task DisposeAsync()
        {
            disposed = true;
            return Task.FromResult(0);
        }
    }

    public class Element
    {
        protected readonly IElement Node;

        public Element(IElement node) => Node = node;

        public Task<string> GetOuterHtmlAsync() => Task.FromResult(Node.OuterHtml);

        public Task<string> GetText() => Task.FromResult(Node.TextContent.Trim());

        public Task<string> GetAttributeAsync(string name) => Task.FromResult(Node.GetAttribute(name));

        public Task<HtmlElement> QuerySelectorAsync(string selector) => Task.FromResult(HtmlElement.Of(Node.QuerySelector(selector)));
    }

    public class HtmlElement : Element
    {
        public HtmlElement(IElement node) : base(node) { }

        internal static HtmlElement Of(IElement node) => node == null ? null : new HtmlElement(node);
    }
}
