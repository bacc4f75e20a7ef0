// Stand-in for the suite's list service, which keeps the user's lists and the leads saved in them:
// here a small store, one JSON file per account under the App folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace Obsalin
{
    public class MyList
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<Lead> Leads { get; set; } = new List<Lead>();
    }

    public enum SaveResult { Inserted, Updated, Ignored }

    public static class ListService
    {
        private static readonly object Lock = new object();

        private static string FileOf(Account account) => Path.Combine(App.Folder, $"lists_{account.Code}_{account.Id}.json");

        public static List<MyList> GetLists(Account account)
        {
            lock (Lock)
            {
                string file = FileOf(account);
                return File.Exists(file) ? JsonConvert.DeserializeObject<List<MyList>>(File.ReadAllText(file)) : new List<MyList>();
            }
        }

        private static void Write(Account account, List<MyList> lists)
        {
            Directory.CreateDirectory(App.Folder);
            File.WriteAllText(FileOf(account), JsonConvert.SerializeObject(lists, Formatting.Indented));
        }

        public static MyList AddList(Account account, string name)
        {
            lock (Lock)
            {
                var lists = GetLists(account);
                var list = new MyList { Id = (lists.Select(l => int.Parse(l.Id)).DefaultIfEmpty().Max() + 1).ToString(), Name = name };
                lists.Add(list);
                Write(account, lists);
                return list;
            }
        }

        /// <summary>A lead new to the list is inserted; one with the same URL is updated when its name or phone
        /// changed, else ignored, as is a lead for a list that is not there.</summary>
        public static SaveResult SaveLead(Account account, string listId, Lead lead)
        {
            lock (Lock)
            {
                var lists = GetLists(account);
                var list = lists.FirstOrDefault(l => l.Id == listId);
                if (list == null) return SaveResult.Ignored;
                int i = list.Leads.FindIndex(l => l.Url == lead.Url);
                if (i >= 0 && list.Leads[i].Name == lead.Name && list.Leads[i].Phone == lead.Phone)
                    return SaveResult.Ignored;
                if (i >= 0) list.Leads[i] = lead; else list.Leads.Add(lead);
                Write(account, lists);
                return i >= 0 ? SaveResult.Updated : SaveResult.Inserted;
            }
        }
    }
}
