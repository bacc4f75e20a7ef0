/*
 * Partial form with UI helpers: a blocking countdown dialog run on the UI thread, logging through
 * the shared Log object, applying translated labels from the current CT settings, and disposing
 * designer components. ShowWaiting does nothing without RunClass, and Log and Result may be null,
 * so each use is guarded.
 */
using System;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmLocantoInternational : FrmWithCallBack
    {
        public void ShowWaiting(int inSecond)
        {
            // Invoke runs the dialog on the UI thread and waits until it closes, so a worker
            // thread calling this stays paused for the whole countdown.
            Invoke((Action)delegate ()
            {
                if (RunClass == null)
                    return; //Jaga-jaga saja
                // The dialog opens at the mouse cursor and receives the same RunClass, with
                // MustWaitSecond as the countdown length.
                using FrmWaitingSmall frmWaiting = new()
                {
                    RunClass = RunClass,
                    MustWaitSecond = inSecond,
                    Location = Cursor.Position,
                    ShowCounter = true,
                };

                frmWaiting.ShowDialog();
            });
        }

        public void AddLog(string Message, string Category = "Info", bool AddToDebug = true)
        {
            // With no Log the message is dropped silently.
            Log?.AddData(ToolName, Message, Category, AddToDebug, "");
        }

        public void TranslateForm()
        {
            // Texts are read from the current CT instance, so calling this again re-applies the
            // active language.
            CT ct = BaseConfig<CT>.Current;

            LblCategory.Text = ct.Category;
            LblLimitResults.Text = ct.LimitResults;
            LblData.Text = ct.Data;
            LblSaveToList.Text = ct.SaveToList;
            LblOptions.Text = ct.Options;
            IsDebug.Text = ct.IsDebug;
            IsLoadImages.Text = ct.IsLoadImages;
            BtnProses.Text = ct.Start;
            BtnContinue.Text = ct.Continue;
            BtnExportToExcel.Text = ct.ExportToExcel;
            BtnOtherOptions.Text = ct.OtherOptions;
            BtnActions.Text = ct.Actions;

            MnClearCache.Text = ct.ClearCache;
            MnTest.Text = ct.Test;

            TabProcess.Text = ct.Process;
            TabResult.Text = ct.Results;
            TabLogs.Text = ct.Logs;

            //Jaga-jaga kalau tidak digunakan
            Log?.Translate();
            Result?.Translate();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
