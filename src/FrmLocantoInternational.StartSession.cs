/*
 * Runs once the browser is ready. It enables the process and actions buttons and, when the last
 * session was not completed, asks whether to continue. Continuing reloads the saved logs and
 * results and reports the result count to the menu. Declining resets the counters and replaces the
 * saved targets, logs and results with empty lists. Both paths enable the settings timer and start
 * the driver.
 */
using System;
using System.Collections.Generic;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmLocantoInternational : FrmWithCallBack
    {
        private async void StartSession()
        {
            // AUTO DETECT IS PROCESSING BY GETTING FIRST BUTTON ENABLED, OTHERWISE NOT WORK
            BtnProses.Enabled = true;
            BtnActions.Enabled = true;

            AddLog(BaseConfig<CT>.Current.ReadyToStart, Module1.SERT("ᲟᲸᲰᲹ", 1206066390), true);

            // AUTO DETECT PROGRESS
            if (IsLastSessionNotCompleted)
            {
                // The flag is cleared before asking, so the prompt appears only once per form.
                IsLastSessionNotCompleted = false;
                var msg = BaseConfig<CT>.Current.SessionNotCompleted.Replace("[TOOLNAME]", ToolName);
                var dr = ShowAskDialog(Module1.SERT("ᲠᲪᲫᲥᲴᲵᲴᲷ", 1752126467), msg, UIStyle.Orange, true);
                if (dr)
                {
                    // SETUP
                    BtnContinue.Visible = true;

                    // LOG
                    Log.Datas = Session.Logs;
                    Log.AdaPerubahan = true;

                    // RESULT
                    Result.Datas = Session.Results;
                    Result.AdaPerubahan = true;

                    /// LAPORAN
                    FrmMenu.LapHarian(Account, Result.Datas.Count.ToString());

                    // TIMER SAVE
                    timerSaveSetting.Enabled = true;

                    // CHROME LOADER!
                    await Browser.InitDriver("");
                }
                else
                {
                    // SETUP
                    BtnContinue.Visible = false; // remove continue
                    Session.Page = 1;
                    Session.ScrollKe = 1;
                    // IsProcessing stays false, so when the driver arrives, OnDriverInitiated
                    // stores it but does not scrape.
                    Session.IsProcessing = false;
                    Session.IsStopScroll = false;

                    // New empty lists replace the saved ones, dropping the unfinished targets,
                    // logs and results.
                    Session.Targets = new List<LeadTarget>();
                    Session.Logs = new List<Log>();
                    Session.Results = new List<Lead>();

                    // LOG
                    Log.Datas = Session.Logs;
                    Log.AdaPerubahan = true;

                    // RESULT
                    Result.Datas = Session.Results;
                    Result.AdaPerubahan = true;

                    // LAST UPDATE
                    Session.LastUpdate = DateTime.Now; // buat deteksi delay

                    // TIMER SAVE
                    timerSaveSetting.Enabled = true;

                    // CHROME LOADER!
                    await Browser.InitDriver("");
                }
            }
        }
    }
}
