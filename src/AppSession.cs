/*
 * Tracks one collection run: its inputs, its paging and scrolling position, its running and
 * stopping flags, the collected leads and logs, the listing ids it has seen, and counts of
 * inserted, updated and skipped records. The constructor gives every field a usable starting
 * value, so no list is null and paging starts at one. After that, callers read and write the
 * public properties directly. SetData swaps in whole result and log lists at once and stamps the
 * time. Nothing here locks or synchronizes access, so callers on different threads must coordinate
 * their own reads and writes. The static methods at the end return fixed strings and never touch
 * session state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Obsalin
{
    /// <summary>
    /// Every property is a plain pass-through to its backing field with no validation. Whatever is
    /// assigned, including null lists, empty strings or a negative limit, is stored exactly as
    /// given and read back unchanged.
    /// </summary>
    public class AppSession
    {
        /// <summary>
        /// DebuggerBrowsable Never hides each backing field from the debugger's variable windows.
        /// Only the matching property is listed there, so a value does not appear twice while
        /// stepping through a run.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _code;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _name;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _last_process;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _search_keyword;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _category;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _country;
        /// <summary>
        /// Starts at 10 in the constructor. Nothing in this class caps it or compares it with the
        /// size of Results, so any stopping check against it belongs to the caller.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _target_limit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _is_debug;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _is_load_image;
        /// <summary>
        /// Starts at 1, so it counts pages from one rather than zero. Nothing here increments it or
        /// resets it between runs.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _page;
        /// <summary>
        /// Starts at 1, like Page. It is changed only through its setter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _scroll_ke;
        /// <summary>
        /// Both flags start false. This class never flips them itself, so a run only appears active
        /// or stopped after some caller sets them.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _is_processing;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _is_stop_scroll;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AppSettings _cfg;
        /// <summary>
        /// Starts as an empty list and is not filled anywhere in this class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<LeadTarget> _targets;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Lead> _results;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<Log> _logs;
        /// <summary>
        /// ListIds and ListIdsStr are separate lists that both start empty. List&lt;string&gt;
        /// keeps duplicates and searches them linearly, so any rule against adding the same id
        /// twice must be enforced where ids are added.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _list_ids;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private List<string> _list_ids_str;
        /// <summary>
        /// These counters start at zero and are changed only through their setters. Nothing here
        /// keeps them consistent with the number of entries in Results.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _jml_insert;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _jml_update;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _jml_ignored;
        /// <summary>
        /// Always written with UTC time, both in the constructor and in SetData.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _last_update;

        /// <summary>
        /// Auto-implemented properties would behave the same. The explicit backing fields are what
        /// let the attributes above hide the duplicates from the debugger.
        /// </summary>
        public string Code { get => this._code; set => this._code = value; }
        public string Name { get => this._name; set => this._name = value; }
        public string LastProcess { get => this._last_process; set => this._last_process = value; }
        public string SearchKeyword { get => this._search_keyword; set => this._search_keyword = value; }
        public string Category { get => this._category; set => this._category = value; }
        public string Country { get => this._country; set => this._country = value; }
        public int TargetLimit { get => this._target_limit; set => this._target_limit = value; }
        public bool IsDebug { get => this._is_debug; set => this._is_debug = value; }
        public bool IsLoadImage { get => this._is_load_image; set => this._is_load_image = value; }
        public int Page { get => this._page; set => this._page = value; }
        public int ScrollKe { get => this._scroll_ke; set => this._scroll_ke = value; }
        public bool IsProcessing { get => this._is_processing; set => this._is_processing = value; }
        public bool IsStopScroll { get => this._is_stop_scroll; set => this._is_stop_scroll = value; }
        public AppSettings Cfg { get => this._cfg; set => this._cfg = value; }
        public List<LeadTarget> Targets { get => this._targets; set => this._targets = value; }
        public List<Lead> Results { get => this._results; set => this._results = value; }
        public List<Log> Logs { get => this._logs; set => this._logs = value; }
        public List<string> ListIds { get => this._list_ids; set => this._list_ids = value; }
        public List<string> ListIdsStr { get => this._list_ids_str; set => this._list_ids_str = value; }
        public int JmlInsert { get => this._jml_insert; set => this._jml_insert = value; }
        public int JmlUpdate { get => this._jml_update; set => this._jml_update = value; }
        public int JmlIgnored { get => this._jml_ignored; set => this._jml_ignored = value; }
        public DateTime LastUpdate { get => this._last_update; set => this._last_update = value; }

        /// <summary>
        /// code, name and cfg are stored as passed, with no null checks. Every other member gets a
        /// fixed default, so two sessions built with the same arguments start in identical states.
        /// </summary>
        public AppSession(string code, string name, AppSettings cfg)
        {
            this.Code = code;
            this.Name = name;
            // Empty strings rather than null mean that string calls on these values, such as Trim
            // or concatenation, do not throw before any input has been set.
            this.LastProcess = "";
            this.SearchKeyword = "";
            this.Category = "";
            this.Country = "";
            // The default target is ten records, used when the caller supplies no limit.
            this.TargetLimit = 10;
            this.IsDebug = false;
            this.IsLoadImage = false;
            // Page and ScrollKe both begin at 1. A caller that reuses a session for a new run must
            // set them back itself, because nothing here resets them.
            this.Page = 1;
            this.ScrollKe = 1;
            this.IsProcessing = false;
            this.IsStopScroll = false;
            this.Cfg = cfg;
            // Fresh empty lists let callers call Add straight away without checking for null. Each
            // session gets its own instances, so two sessions never share a list through these
            // defaults.
            this.Targets = new List<LeadTarget>();
            this.Results = new List<Lead>();
            this.Logs = new List<Log>();
            this.ListIds = new List<string>();
            this.ListIdsStr = new List<string>();
            this.JmlInsert = 0;
            this.JmlUpdate = 0;
            this.JmlIgnored = 0;
            // UTC avoids jumps caused by time-zone or daylight-saving changes when this time is
            // compared with later stamps.
            this.LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// Replaces the list references rather than copying their contents, so the session and the
        /// caller share the same lists afterwards, and later changes on either side show on both.
        /// Passing null is accepted and replaces the list with null. The counters, ids and targets
        /// are left untouched, so they can drift out of step with the new Results.
        /// </summary>
        public void SetData(List<Lead> results, List<Log> logs)
        {
            this.Results = results;
            this.Logs = logs;
            // Stamped after both lists are assigned, so LastUpdate marks the moment the new data
            // became visible through the properties.
            this.LastUpdate = DateTime.UtcNow;
        }

        /// <summary>
        /// From here to the end of the class, each static method takes no arguments and returns the
        /// same string literal on every call. None of them reads or changes session state, and they
        /// can be called without an instance.
        /// </summary>
        public static string he0938d40ec8c6hc263cbe9abbb4500d() => "he8e023a5584h314d8b75cd0b2c8edd6";

        public static string h974c46ab8d179fha7b6d0e9a7dc22f4() => "hbb024df40f0hfd6af65h8f32a846bc7";

        public static string h3bfc75dhafaf0f585adcd5e55d3a26f() => "f18cf1e1467ef6c6e7fc2e3b28fd4f25";

        public static string hhec4aef040h5hd0ebbba587c6hfe7a4() => "e7348f0393b83af1be4090f2876216f4";

        public static string h43d4933818ba214hhc1ccc0d0ea6bbe() => "hh21d84194d088d4be53bhcae9056093";

        public static string h04f157fdbhbc08bd2fb1b3fcddd50d4() => "a068492e2b0a9906f471bc92d1115d72";

        public static string hb4fh3e3e77e86fe76c95b1db7h7a3cf() => "hab1d082e0e385219270e254ece48h7c";

        public static string hc6bd4c5d3ba793a7398dea800h5970d() => "hf0652ea875fahd1ac0e23h719b8a23a";

        public static string h4fh5ea95hb7e9fa1abhf1fhcdah8645() => "h1dfa2a8b64b3chf3b20c13f29ee6b5b";

        public static string h64e51331ac65517f26ced49f61b62he() => "hb8abbecb9hb4h82e63aa0e49f20cabf";

        public static string h1bch303981705371h4ab311d8b224e8() => "a31df1901933aba882f7d00b6aec3163";

        public static string h2b4ce4ed6dcc115f44a19355hc0d6dd() => "a6c5d21b5ccd7fadab2b5ac29cd4cabc";

        public static string h739ccfba3d699hd3b85f8fa093fc8f1() => "fd8cccc2c94d7f98a5bc0e1f6c2f5a9a";

        public static string bc98187610eb3fff2dc8d4b14c1f8648() => "f942cd6224b5aa032fc89f1a0804e2f5";

        public static string h62f36971a6f9hbbh3hhb7e642b3ab27() => "h6d05683a3d4632f3b03f177h24ac60b";

        public static string hac904cbe04212d69bf97dd2d5aa3b6f() => "hb0c4360f5d5998976da0448d7f028d9";

        public static string h2f92871c1323df16be497eabeh5646e() => "hah29c5bd06e808hdcddh99c33fe9f77";

        public static string h8fe226fe20d02eb0fah55e3d7hf7h99() => "h57dd65811cfec6e590ed5afbb53f4a3";

        public static string hb3ced0f0he6debdad4026dca3a10b11() => "h2ff6675009759af57ed25a0ac5c5a06";

        public static string h32a1e1f5a45bh083dfc3cef8c97f2db() => "h21440ac6146h744e557ed2b7aab5aa6";

        public static string a560234cfc0c64745d040671fb78448f() => "h6ade95402b9552c20f88cfcf48cfdf0";

        public static string ha8147b70a848b5ahd5ch074ea10a7h3() => "h427bhf814f7f56edb8f6ffe926cb99h";

        public static string c14769135948f7ef776706131893b192() => "f5803ac2093195cf61b0279044e4aef5";

        public static string f5ab8138782bcefafb1555b7bcf7fb90() => "da38050168f0b450794f5dba1b67bec0";

        public static string ebbcef50f2d77558ef7d360bbbfdf8ab() => "a81a52f39a983f4012cfc05fe4236b88";

        public static string hh9chha1602183a98e35a22181deh613() => "bd542ce271166183dfff1e6ac3c8a4c9";

        public static string h005afhch5488d225f44fa05f86a41f5() => "cb329e4ab46359525beecfdb682c0177";

        public static string h2f3cb02c5b586a1c7b2d38b1cdfha66() => "h3b804affh20cdc396ddf1c740hc82be";

        public static string hdfb122273e77aa829c184351257e3a8() => "h85fb3hb7111900f8f2hcd303d16a7h2";

        public static string h08df5eh72d0fa3887a2heefafa94a24() => "c1832d85bd3d25520f5d541aad2b1f71";

        public static string hab1d4hch2c2e798f0d9ahf0c89bch25() => "da484e0c9a911301826f8f75cf6d52f8";

        public static string h9c6351248h57ca5aa6a13cf1258a8f4() => "b74a32f8eccf345a99263d519b0bd8a9";

        public static string h5h012164bha2009d334e8ba5d6d9343() => "h2270caad21cc1c58a87h5c697e2d15a";

        public static string f7eba3ce95ab9425cee91c432fc5c3d9() => "hh2551aeh0572323441cc7fbeba7abcd";

        public static string h0ff041f1bc9f3281f0ch82d9f02a1db() => "hcc6afhbhac2e12db1d778e7dfafd133";

        public static string h6ce7h442657f371aa219ef771212ceb() => "hd51aah87hca6a3d45a94759c17fc1d8";

        public static string f0be26e69e9e400db256ac32a7f7ff55() => "h84b29ccb2ddf7h0babb25da1f74850b";

        public static string a674f5d16595f475dbbda7ac483bca06() => "f550399e773e1d3231ffc55c3fd3def0";

        public static string h45595cb93dd28hd0a6b9h69bebd3388() => "cd9faa0ff50bd9472f27478c3444bf38";

        public static string h5416c44f89bf19f97c8d6f2fbfh69d8() => "b7f75bb9a297eabacd71143a9379944f";

        public static string h736hfa03heh23cdb6ab89ebb47db6de() => "h8d195789ed186d49e6808c1ddeeh1hd";

        public static string h51f1215fcc4e1bb756a352feffe1c1b() => "d3296ba1e20d558d1daf00620f75a044";

        public static string dd1796d17b0429a954c6700e54cdd480() => "h2c2f105a4ha3727h6515a4551102e8b";

        public static string dc35b6caab2832d7f2ac9fc90edefa5e() => "haa5hba5hd6a728597512abc95306b57";

        public static string b7e36e3f5c210bcf6288ff990747228c() => "head7hef5dh02de148d2hh28d52009a5";

        /// <summary>
        /// Like its neighbours, this method returns a constant and has no side effects. Calling it
        /// in any order or any number of times gives the same result.
        /// </summary>
        public static string cb2c36eea0d0a49e8b80b405621b2003() => "ha33efaea77318c53e57795191924f3c";

        public static string bdf08da4a990b3f37660a14122b3e14a() => "c3d6961c70c4a8c29c0dc9f73e6a0f13";

        public static string a7dc2a78ca127f03fd058a98894c5a6a() => "h1e6ce6hh7b51be04542hdd1hf3a45e4";

        public static string hac7499hf83fcc14c857a1b8d14ecaed() => "h16235541f32618757hh3fa5efa39f43";

        public static string ca39ef1b147ebe35b02e9785284393fa() => "hde4689fbd673cb99a40fe868acb3d0a";

        public static string hch3cc8d9ad79b2cf8c3ceac0f12aa9a() => "f5d0b0d77834a19d238a8d2c30683ff9";

        public static string h934feb080bfaa5b409c5dee18054bhe() => "hdb32cc7h216h7341hee76836ff436d1";

        public static string df92429e85c138af58ac3f5f0c8a9336() => "h4ecdhbbacccecc09cec8082h182d7f7";

        public static string c471bbaef811830f677110cb98f1a808() => "hf9738b246c6b256db1c7d8b5c1hf46a";

        public static string h1bb255ae0f242ab0h1028adeab3aa84() => "h2ca7daaa8af9a60e4fe2ce4245267dc";

        public static string h60746835c2cb80856hf22a2c51h0cba() => "b0e9dd9fb4d61a34059c949b54a0c72d";

        public static string hd90101f47a6dff10044d565h15c6f01() => "h3f4f868h59bb9e4c552h5bf64f9220c";

        public static string h2f579095fecddc1dc156b36h5c6f81d() => "h43edbebac78beb48748d069c30ahch9";

        public static string ha8h4h63702b4f8b3c62h242ch8d06e7() => "fd7cb190d2bf6a4a5961b79cd99caed9";

        public static string fcf8343f5c2aba67d2c0b74effd18ff5() => "h5b2c912daa3af67b627c6f6hc38hf4h";

        public static string ca440b96d3403cde5ca79f6cc14a63c5() => "c07998252a50419c7f5fbc03ded9d0ce";

        public static string hc8a0e17df0ch55366ffff62eh7d63h5() => "h569d027ac96hh4dhhcaad9bh1c616f9";

        public static string fd3a0f241e891efe26bb28a3bb628795() => "h2fb6c706165dc80d10d0817271ca4b6";

        public static string h9bd282h64a28c9f8f064hdf6e7cf7d0() => "c8d984b372b0cff70df46781cedc70ed";

        public static string eee874feb851afba27e372c0a1e1fedc() => "hh19cbdf8dcc8c7dabb0f3bh45e07d7a";

        public static string d9b053765a7fc1a3d4724aafef5f3bec() => "h099d72358fb3fffa9dead5d7eb878bd";

        public static string aebb1a70e9617088cc0b696bc67843c7() => "h316efhc1f44f69363074070426d89f3";

        public static string hf8070be66702ch6hd3chc2d4a275eb1() => "e8e35b7fec0b90c143b2cac14d1a023f";

        public static string hb56c03bh4961aff7c79512260cdh4f2() => "bc4c5e62a777ac5637f7ae7c9d2cb472";

        public static string fad96fd0754b1c4d4f7e0a5e8271f57e() => "ab9734483acd20ce90641b057d86aa93";

        public static string a4793104e37aee94d4890a193acf84c5() => "ha7cf2f2e1c238a55c213f2aee1ehd60";

        public static string h513c4c5845h15949d1e0adfh4acc23d() => "h30ff1dd8d45a76c4e3ccbe4eh5257ad";

        public static string h83ch6960fd3a92fb28535d14b4h363h() => "cf65a1ece5e8a442123556f8e7a6acf2";

        public static string a9600fabc5ef4101d7daf6904f873b67() => "d1fa649a9148efe7e7c78bede7d1be2b";

        public static string h54ff58hhb4a800545bc51fc729dc0ah() => "d8434ed6d0b1bfb6c5eda4a2d3dd4f90";

        public static string f55447fc6f1c97f2e0a73520572ab7e0() => "hdhc819h87b3548397a6195674e29haa";

        public static string hcb04fd46575160fb408d5cb6hc97ff2() => "haa16819h1hh1h1fd86ec7332d6d9223";

        public static string he0abcc12dd27b817df7b282f310d134() => "b61eece64cf6fe17e0bcb035feddfc44";

        public static string ae5680240254ac56de9791af80856264() => "b537ef53ea4870be3f4b9c098858e09e";

        public static string f943d4c0a9b3734e4eadcd34b0fd51b0() => "hh8edfbc0h35c5b0bb3dfecba581db77";

        public static string h39f2fdahh9cbccbhc640ffe324a76c9() => "hab241811dc6abfdc8625b33dd585f77";

        public static string c5452e099e8dce143b687eda173111dc() => "hcc7e3hdd750c883a0aea756f0865754";

        public static string ea97501dc0464bbc89a3da509f8720fa() => "h7095a0fbffeh28fch169h8be6288h9c";

        public static string hb73ca1ce8f3b76c3bhf1982c00722ff() => "hdd26340899432fffb262d123h645091";

        public static string e0103a5685a277725c9e910e870d4de3() => "ff32f14faa20747d0ee50da6bec23303";

        public static string ba6b1e6de5aaa9c4e3ab2021d8684eba() => "fe640646beca50fa04da2587519bde7a";

        public static string hc3de79d79h5698a5haa3ef62hf062b6() => "f28eb12363ab7160b5a52c8ed4131362";

        public static string bae621074345e02143e6691605eacf8b() => "eed3301d6316f40a537381e6387b79c0";

        public static string hf63bhcbh1caa4e5191b812a83828d09() => "c4bbc6adf2dbe43cb6f424c6795f0f7f";

        public static string hbd3088819e9f7f44cbe2c5c4f2h0c1b() => "h1e2623faa891h12018ha6h86faf7013";

        public static string ha5e62c2244e1dcf8827c3a7d974238c() => "f8aa6f3ac4e55b7299619a9219566765";

        public static string f019b08832025150eb5093e80fc15014() => "hb2fbd2593h87537deh55cc4841ab377";

        public static string h8c0dh0907hedec538157299h76ca6ed() => "h5eb1ff677f1bfcf35888dbe1876b1bc";

        public static string h1c468h40d169304bdbd0e033ecbd8e1() => "he1c2f5190c69ha069hdf4e8h992effa";

        public static string a73dd93397003c32c900747bee0624bf() => "he94f5625197c8f1216dbe6589dfh7h2";

        /// <summary>
        /// The last of the constant-returning static methods. Nothing in the instance members of
        /// this class calls any of them.
        /// </summary>
        public static string h6h5ehd8ab63c0c36d6c3f59e0032c3d() => "h82101da2dfd680ah28fb98h6c0b1ce6";
    }
}
