/*
 * Starts a new scrape from the form's inputs and refuses to run without a list chosen. It copies
 * the category, country, limit and options into Session, clears earlier logs, results and targets,
 * and records the checked lists. It then locks the inputs and turns the process button into Stop.
 * Finally it enables the save timers, saves the session and asks the browser to create its driver.
 * Calls to the host menu go through a dynamic call site that is built once and cached in
 * MenuCallSites.
 */
using System;
using System.Linq;
using AngleSharp.Dom;
using Sunny.UI;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace Obsalin
{   
    public partial class FrmLocantoInternational : FrmWithCallBack
    {
        #region Navigation
        private async void StartScrape()
        {
            int step = 0;

            try
            {
                step = 1;
                // check mandatory info
                if (string.IsNullOrEmpty(this.SaveToList.Text))
                {
                    // This returns before any state changes, so a missing list leaves the form as
                    // it was.
                    this.ShowWarningDialog(BaseConfig<CT>.Current.SelectListBeforeStart, false);
                    return;
                }

                step = 2;

                BtnProses.Enabled = false;

                step = 3;

                // The inputs are copied here and again after the reset below. A non-numeric limit
                // keeps the previous TargetLimit.
                Session.Category = Category.Text;
                Session.Country = Country.Text;
                if (StringHelper.IsNumber(LimitResults.Text))
                    Session.TargetLimit = Convert.ToInt32(LimitResults.Text);

                Session.IsDebug = IsDebug.Checked;
                Session.IsLoadImage = IsLoadImages.Checked;

                step = 4;


                Session.LastProcess = 
                    "Ⅵ⅂⅗⅄⅂Ⅵ⅕⅄⅗ⅆ⅓"
                    .SERT(982982966);

                AddLog(BaseConfig<CT>.Current.Starting, 
                    "圲圕圝圔"
                    .SERT(1395677051),
                    true
                );

                // The call site is built on first use and reused by later starts. It binds a
                // member call with an Account and a string argument at run time and discards the
                // result.
                if (MenuCallSites.Invoke == null)
                {
                    MenuCallSites.Invoke = 
                        CallSite<Action<CallSite, object, Account,
                            string>>
                        .Create(
                            Binder.InvokeMember(
                                CSharpBinderFlags.ResultDiscarded, 
                                "".SERT(1450953855),
                                null, 
                                typeof (FrmLocantoInternational),
                                new CSharpArgumentInfo[3]
                                {
                                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.None, null),
                                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType, null),
                                    CSharpArgumentInfo.Create(CSharpArgumentInfoFlags.UseCompileTimeType | CSharpArgumentInfoFlags.Constant, null)
                                }
                            )
                        );
                }

                // FrmMenu is passed as object, so the member is looked up on whatever object the
                // host supplied.
                MenuCallSites.Invoke.Target(MenuCallSites.Invoke, FrmMenu, Account, 
                    "汲"
                    .SERT(99380290)
                );

                // Clearing the results means GetDetail will not skip any target because of a lead
                // from an earlier run.
                Log.ClearData();
                Result.ClearData();
                Session.Targets.Clear();

                // When the limit box holds one particular value, it is rewritten, so the number
                // parsed below comes from the replacement.
                if (LimitResults.Text == 
                    "잇"
                    .SERT(387368887))
                {
                    LimitResults.Text = "統絰"
                        .SERT(1489665344);
                }

                Session.SearchKeyword = "";


                Session.Category = Category.Text;
                Session.Country = Country.Text;
                if (StringHelper.IsNumber(LimitResults.Text))
                    Session.TargetLimit = Convert.ToInt32(LimitResults.Text);

                // Node Name carries the list id and Text the display name, as set in SetDataList.
                // All descendants are scanned, so checked child nodes count too.
                Session.ListIds = this.SaveToList.Nodes.Descendants()
                    .Where(n => n.Checked)
                    .Select(n => n.Name).ToList();

                Session.ListIdsStr = this.SaveToList.Nodes.Descendants()
                    .Where(n => n.Checked)
                    .Select(n => n.Text).ToList();

                Session.IsDebug = IsDebug.Checked;

                // The inputs are locked so the session values cannot drift from the controls
                // during the run.
                Category.Enabled = false;
                Country.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnAddList.Enabled = false;
                BtnRefreshList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;

                Progres.Visible = false;
                BtnExportToExcel.Visible = Result.Datas.Count > 0;
                // The page and scroll counters restart at 1 and the insert, update and ignored
                // tallies at 0, because SaveToMyObsaLin increments those tallies during the run.
                Session.Page = 1;
                Session.ScrollKe = 1;
                // IsProcessing is what lets OnDriverInitiated start scraping and keeps the
                // GetDetail loop running.
                Session.IsProcessing = true;
                Session.IsStopScroll = false;
                BtnProses.Text = BaseConfig<CT>.Current.Stop;
                Session.JmlInsert = 0;
                Session.JmlUpdate = 0;
                Session.JmlIgnored = 0;

                step = 5;
                // Both timers are enabled and the session is written with IsProcessing set before
                // the driver is requested.
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;

                Session.LastUpdate = DateTime.Now;
                SaveSession(false);

                step = 6;

                await Browser.InitDriver("");
            }
            catch (Exception ex)
            {
                // Failures are logged with the step reached, for example 6 when InitDriver throws.
                AddLog(
                    string.Format(
                        "蘭蘚蘚蘇蘚"
                        .SERT(982298647),
                        step, ex.Message), 
                    "蘭蘚蘚蘇蘚"
                    .SERT(1007781480),
                    true
                );
            }
        }

        /// <summary>
        /// This holds the call site in a static field, so it is created once and shared by every
        /// instance of the form.
        /// </summary>
        private static class MenuCallSites
        {
            public static CallSite<Action<CallSite, object, Account, string>> Invoke;
        }

        #endregion
    }
}
