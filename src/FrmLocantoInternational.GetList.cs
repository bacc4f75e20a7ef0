/*
 * Reads the organisation entries on the current page through the DevTools driver and keeps each
 * element along with its outer HTML. Each entry with a link and a non-empty summary becomes a
 * LeadTarget, unless Session.Targets already holds its derived id. Reading stops once TargetLimit
 * is reached. The step counter tags any logged error with the stage that failed.
 */
namespace Obsalin
{
    using Sunny.UI;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using WebView2.DevTools.Dom;

    public partial class FrmLocantoInternational : FrmWithCallBack
    {

        #region 获取列表元素
        /// <summary>
        /// 获取列表元素
        /// </summary>
        public async Task<List<HtmlElement>> GetList()
        {
            int step = 0;
            List<HtmlElement> els = new List<HtmlElement>();
            try
            {
                step = 1;
                Session.LastProcess = $"{GetType().Name}.{nameof(GetList)}获取列表元素";
                //读取满足条件的列表内容
                LstStr.Clear();
                step = 2;
                var list = await WebView2Helper.WaitElementsSafe(Driver, "div.organisation.ng-star-inserted", true, Browser.Cfg.DefaultTimeout);
                foreach (var element in list)
                {//HtmlElement => 每一项
                    var str = await element.GetOuterHtmlAsync();
                    if (!string.IsNullOrEmpty(str))
                    {
                        LstStr.Add(str);
                        els.Add(element);
                    }

                }
                step = 3;
                // Finding no entries ends the pass with a log entry and an empty list.
                if (els.Count == 0)
                {
                    AddLog(BaseConfig<CT>.Current.NoResultStop, $"{GetType().Name}/{nameof(GetList)}", true);
                    return els;
                }

                step = 4;
                int i = 0;
                foreach (var el in els)
                {//遍历信息元素
                    step = 5;
                    // The limit is checked before each entry. For example, with TargetLimit 10 and
                    // 8 existing targets, at most 2 more are added.
                    if (Session.Targets.Count >= Session.TargetLimit)
                    {//线索数
                        break;
                    }

                    step = 6;
                    string companyUrl = "", companySummary = "";

                    string item = LstStr[i];
                    var doc = Parser.ParseDocument(item);
                    i++;
                    step = 7;
                    var aLinks = doc.GetElementsByTagName("a");
                    if (aLinks.Length > 0)//判断元素数量大于 0 个
                    {
                        step = 8;
                        // Only the first anchor in the entry's HTML is used as the company URL.
                        companyUrl = aLinks[0].GetAttribute("href");
                        step = 9;
                        Element element = await el.QuerySelectorAsync("span.grid-col");
                        if (element != null)
                        {
                            companySummary = await element.GetText();
                        }
                        step = 10;
                        if (!string.IsNullOrEmpty(companySummary))
                        {
                            var companyIdRaw = companyUrl.SplitLast("/", false);
                            var companyId = companyIdRaw.ReplaceByEmpty("companies").Trim();
                            // Duplicates are judged by this derived id, so a company listed twice
                            // becomes one target.
                            if (!Session.Targets.Any(t => t.ExtId == companyId))
                            {
                                Session.Targets.Add(new LeadTarget(companyId, companySummary, companyUrl, ToolCode, Session.SearchKeyword));
                            }
                        }
                    }
                }
                Session.LastUpdate = DateTime.Now;
            }
            catch (Exception ex)
            {
                // Errors are logged rather than thrown, and the elements gathered so far are still
                // returned.
                AddLog($"{GetType().Name}.{nameof(GetList)}[{step}] >>> {ex.Message}", $"{GetType().Name}/{nameof(GetList)}", true);
            }
            return els;

        }
        #endregion
    }
}
