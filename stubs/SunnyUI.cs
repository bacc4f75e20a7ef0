// Stand-in for Sunny.UI, the UI library (not served here): each UI* control on its plain
// WinForms twin, UIForm's dialogs, UIStyle, BaseConfig<T> and the extension methods the tool calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Orange }

    public class UIForm : Form
    {
        public bool ShowAskDialog(string title, string message, UIStyle style, bool showMask)
            => MessageBox.Show(this, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;

        public void ShowWarningDialog(string message, bool showMask)
            => MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

        /// <summary>Asks for a text; false when cancelled.</summary>
        public bool InputStringDialog(ref string value, string description)
        {
            var box = new TextBox { Text = value, Dock = DockStyle.Top };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            using var dialog = new Form { Text = description, Size = new Size(320, 120), AcceptButton = ok, StartPosition = FormStartPosition.CenterParent };
            dialog.Controls.AddRange(new Control[] { box, new Label { Text = description, Dock = DockStyle.Top }, ok });
            if (dialog.ShowDialog(this) != DialogResult.OK) return false;
            value = box.Text;
            return true;
        }
    }

    public class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }

    public class UISplitContainer : SplitContainer { }
    public class UITabControl : TabControl { }
    public class UIButton : Button { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UILabel : Label { }
    public class UITextBox : TextBox { }
    public class UIComboBox : ComboBox { }
    public class UIProcessBar : ProgressBar { }
    public class UIProgressIndicator : ProgressBar { public UIProgressIndicator() => Style = ProgressBarStyle.Marquee; }
    public class UIContextMenuStrip : ContextMenuStrip { }

    /// <summary>A tree of checkable nodes; Text is the ticked nodes' texts, empty when none is ticked.</summary>
    public class UIComboTreeView : TreeView
    {
        public UIComboTreeView() => CheckBoxes = true;

        public override string Text
        {
            get => string.Join("; ", Nodes.Descendants().Where(n => n.Checked).Select(n => n.Text));
            set { }
        }
    }

    public static class UIExtensions
    {
        public static void ShowContextMenuStrip(this Control control, ContextMenuStrip menu, int x, int y) => menu.Show(control, x, y);

        /// <summary>The part before the first separator; without one, the whole text (or "" when emptyIfNotFound).</summary>
        public static string SplitFirst(this string text, string separator, bool emptyIfNotFound)
        {
            int i = text.IndexOf(separator, StringComparison.Ordinal);
            return i < 0 ? (emptyIfNotFound ? "" : text) : text.Substring(0, i);
        }

        /// <summary>The part after the last separator; without one, the whole text (or "" when emptyIfNotFound).</summary>
        public static string SplitLast(this string text, string separator, bool emptyIfNotFound)
        {
            int i = text.LastIndexOf(separator, StringComparison.Ordinal);
            return i < 0 ? (emptyIfNotFound ? "" : text) : text.Substring(i + separator.Length);
        }

        public static string ReplaceByEmpty(this string text, string value) => text.Replace(value, "");

        public static bool IsNotNullOrEmpty(this string text) => !string.IsNullOrEmpty(text);

        public static string[] Split(this string text, string separator, StringSplitOptions options) => text.Split(new[] { separator }, options);

        public static IEnumerable<TreeNode> Descendants(this TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (var child in node.Nodes.Descendants())
                    yield return child;
            }
        }
    }
}
