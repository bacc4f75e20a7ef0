// Stand-in for the suite's Logs and Results panels (AxLog, AxScrape): a grid over their Datas.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MiniExcel = MiniExcelLibs.MiniExcel;

namespace Obsalin
{
    public class AxGrid<T> : UserControl
    {
        protected readonly DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly BindingSource source = new BindingSource();

        public List<T> Datas { get; set; } = new List<T>();

        public AxGrid()
        {
            Dock = DockStyle.Fill;
            Grid.DataSource = source;
            Controls.Add(Grid);
        }

        /// <summary>Set true when Datas changed: the grid shows them.</summary>
        public bool AdaPerubahan
        {
            get => false;
            set
            {
                if (!value) return;
                if (InvokeRequired) { BeginInvoke(new Action(() => AdaPerubahan = true)); return; }
                source.DataSource = Datas;
                source.ResetBindings(false);
                Grid.AutoResizeColumns();
            }
        }

        public void ClearData()
        {
            Datas.Clear();
            AdaPerubahan = true;
        }

        /// <summary>The run has ended: the grid shows the final rows.</summary>
        public void Stop() => AdaPerubahan = true;

        /// <summary>The panel has no texts of its own; its columns are the record's names.</summary>
        public void Translate() { }
    }

    public class AxLog : AxGrid<Log>
    {
        public void AddData(string tool, string message, string category, bool addToDebug, string detail)
        {
            if (InvokeRequired) { BeginInvoke(new Action(() => AddData(tool, message, category, addToDebug, detail))); return; }
            Datas.Add(new Log { Tool = tool, Message = message, Category = category, Detail = detail });
            AdaPerubahan = true;
            if (addToDebug) Console.WriteLine($"[{tool}] {category}: {message}");
        }
    }

    public class AxScrape : AxGrid<Lead>
    {
        /// <summary>A result's URL, when its row is double-clicked.</summary>
        public event EventHandler<string> OpenUrl;

        /// <summary>Asks where to write the export; null when cancelled.</summary>
        public Func<string, string> AskFileName { get; set; } = title =>
        {
            using var dialog = new SaveFileDialog { Title = title, Filter = "Excel|*.xlsx", DefaultExt = "xlsx" };
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        };

        public AxScrape() => Grid.CellDoubleClick += (s, e) =>
        {
            if (e.RowIndex >= 0) OpenUrl?.Invoke(this, ((Lead)Grid.Rows[e.RowIndex].DataBoundItem).Url);
        };

        public void ExportData(string title)
        {
            string file = AskFileName(title);
            if (!string.IsNullOrEmpty(file))
                MiniExcel.SaveAs(file, Datas, overwriteFile: true);
        }
    }
}
