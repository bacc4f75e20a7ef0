/*
 * Switches the form between a running state and an idle state for a long-running process.
 * ContinueLastProcess locks the option controls, turns the process button into a stop button,
 * starts the save timers and resumes through GetDetail. ResetControls re-enables those controls
 * and saves the session. Both methods set the shared Session.IsProcessing and Session.IsStopScroll
 * flags.
 */
using Microsoft.Web.WebView2.Core;
using Sunny.UI;
using System;

namespace Obsalin
{
    public partial class FrmLocantoInternational : FrmWithCallBack
    {
        private void ContinueLastProcess()
        {
            BtnContinue.Visible = false;

            // Only a "List" last process is resumed; any other value just hides the continue
            // button.
            if (Session.LastProcess == "List")
            {
                Category.Enabled = false;
                Country.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = CT.Current.Stop;
                BtnProses.Enabled = true;
                
                // The save timers run only while processing; ResetControls disables them again.
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;

                GetDetail();
            }
        }
        
        private void HideWaiting()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void ApplyFilterUrls()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                // Entries are joined with this one-character separator; StringSplitOptions.None
                // keeps empty entries, so adjacent separators produce empty filters.
                var filtersUrl = Session.Cfg.FilterUrls.Split("儴", StringSplitOptions.None);
                Browser.InitFilterUrl(filtersUrl, CoreWebView2WebResourceContext.All);
            }
        }

        private void ResetControls()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;

            Category.Enabled = true;
            Country.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;

            BtnProses.Text = CT.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when results exist.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            
            // The timestamp is set before SaveSession so that the saved session includes it.
            Session.LastUpdate = DateTime.Now;
            SaveSession(false);
        }

        private void IncrementProgress()
        {
            Progres.Value += 1;
        }
    }

}
