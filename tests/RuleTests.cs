/*
 * Checks the form's scraping rules: the opening address for country and category, the phone-only
 * filter, the insert, update and ignore counts, and a start page without listings.
 */
using System.Linq;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace Tests
{
    public class RuleTests
    {
        public RuleTests() => Tool.NewFolder();

        [Fact]
        public void OpeningAddressIsTheMainUrlForNoCountryElseTheCountrysPageOfTheCategory()
        {
            using var tool = new Tool();
            Assert.Equal(Site.Url, tool.Call("GetOpeningUrl"));
            var countries = tool.Find<System.Windows.Forms.ComboBox>("Country").Items.Cast<string>();
            // Picks the first country whose id is not empty.
            tool.Session.Country = countries.First(c => ((string)tool.Call("GetCountryId", c)).Length > 0);
            tool.Session.Category = tool.Find<System.Windows.Forms.ComboBox>("Category").Items.Cast<string>().First();
            var url = (string)tool.Call("GetOpeningUrl");
            // The URL must start with the first "|"-separated part of the country id and end with
            // the category id.
            Assert.StartsWith(((string)tool.Call("GetCountryId", tool.Session.Country)).SplitFirst("|", false), url);
            Assert.EndsWith((string)tool.Call("GetCategoryId", tool.Session.Category), url);
        }

        [Fact]
        public void OnlyLeadsWithAPhoneAreKeptWhenAsked()
        {
            using var tool = new Tool();
            tool.Cfg.IsSaveOnlyHasPhone = true;
            tool.Run(4);
            Assert.Equal(new[] { "101", "102", "104" }, tool.Result.Datas.Select(l => l.ExtId));
        }

        [Fact]
        public void SavingCountsInsertedUpdatedAndIgnored()
        {
            using var tool = new Tool();
            tool.Run(2);
            var list = ListService.GetLists(Tool.Account)[0];
            // The stored first lead now differs from the site, so the second run updates it; with
            // 3 targets the other saved lead is ignored and the third is inserted.
            list.Leads[0].Phone = "0";
            ListService.SaveLead(Tool.Account, list.Id, list.Leads[0]);
            tool.Run(3);
            Assert.Equal((1, 1, 1), (tool.Session.JmlInsert, tool.Session.JmlUpdate, tool.Session.JmlIgnored));
        }

        [Fact]
        public void AListPageWithoutListingsStopsWithNoResult()
        {
            using var tool = new Tool();
            // A detail page has no listings, so no targets are found.
            tool.Form.UrlUtama = Site.Url + "companies/101";
            // A short timeout ends the wait for listings quickly.
            tool.Browser.Cfg.DefaultTimeout = 300;
            tool.Run(3);
            Assert.Empty(tool.Session.Targets);
            Assert.True(tool.Idle);
        }
    }
}
