namespace Obsalin
{
    partial class FrmLocantoInternational
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MainContainer = new Sunny.UI.UISplitContainer();
            this.Tab1 = new Sunny.UI.UITabControl();
            this.TabProcess = new System.Windows.Forms.TabPage();
            this.TabResult = new System.Windows.Forms.TabPage();
            this.TabLogs = new System.Windows.Forms.TabPage();
            this.LblCategory = new Sunny.UI.UILabel();
            this.Category = new Sunny.UI.UIComboBox();
            this.LblCountry = new Sunny.UI.UILabel();
            this.Country = new Sunny.UI.UIComboBox();
            this.LblLimitResults = new Sunny.UI.UILabel();
            this.LimitResults = new Sunny.UI.UITextBox();
            this.LblSaveToList = new Sunny.UI.UILabel();
            this.SaveToList = new Sunny.UI.UIComboTreeView();
            this.BtnAddList = new Sunny.UI.UISymbolButton();
            this.BtnRefreshList = new Sunny.UI.UISymbolButton();
            this.LblOptions = new Sunny.UI.UILabel();
            this.IsDebug = new Sunny.UI.UICheckBox();
            this.IsLoadImages = new Sunny.UI.UICheckBox();
            this.BtnOtherOptions = new Sunny.UI.UIButton();
            this.LblData = new Sunny.UI.UILabel();
            this.BtnExportToExcel = new Sunny.UI.UIButton();
            this.BtnProses = new Sunny.UI.UIButton();
            this.BtnContinue = new Sunny.UI.UIButton();
            this.BtnActions = new Sunny.UI.UIButton();
            this.Progres = new Sunny.UI.UIProcessBar();
            this.Waiting = new Sunny.UI.UIProgressIndicator();
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
            this.MnActions = new Sunny.UI.UIContextMenuStrip();
            this.MnClearCache = new System.Windows.Forms.ToolStripMenuItem();
            this.MnTest = new System.Windows.Forms.ToolStripMenuItem();
            this.MainContainer.Panel2.SuspendLayout();
            this.MainContainer.SuspendLayout();
            this.Tab1.SuspendLayout();
            this.TabProcess.SuspendLayout();
            this.MnActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainContainer
            // 
            this.MainContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainContainer.Name = "MainContainer";
            this.MainContainer.Panel2.Controls.Add(this.Tab1);
            this.MainContainer.Size = new System.Drawing.Size(1100, 680);
            this.MainContainer.SplitterDistance = 620;
            // 
            // Tab1
            // 
            this.Tab1.Controls.Add(this.TabProcess);
            this.Tab1.Controls.Add(this.TabResult);
            this.Tab1.Controls.Add(this.TabLogs);
            this.Tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab1.Name = "Tab1";
            // 
            // TabProcess
            // 
            this.TabProcess.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LblCategory, this.Category, this.LblCountry, this.Country,
                this.LblLimitResults, this.LimitResults, this.LblSaveToList, this.SaveToList,
                this.BtnAddList, this.BtnRefreshList, this.LblOptions, this.IsDebug,
                this.IsLoadImages, this.BtnOtherOptions, this.LblData, this.BtnExportToExcel,
                this.BtnProses, this.BtnContinue, this.BtnActions, this.Progres, this.Waiting});
            this.TabProcess.Name = "TabProcess";
            this.TabResult.Name = "TabResult";
            this.TabLogs.Name = "TabLogs";
            // 
            // LblCategory, Category
            // 
            this.LblCategory.Location = new System.Drawing.Point(10, 15);
            this.LblCategory.Name = "LblCategory";
            this.LblCategory.Size = new System.Drawing.Size(115, 23);
            this.Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Category.Items.AddRange(new object[] {
                ObjFunX.fen8c5043447553f627641ecf9852ca726_15,
                ObjFunX.fena279f68c74bd294334fa188fa47563b_17,
                ObjFunX.fen004870c9167527e8d90f126089fd3749_19,
                ObjFunX.fen7e1345b28fb24ce3d177e46086f16676_21,
                ObjFunX.fen5dc7f61288f34e9c014c303c405d32d0_23,
                ObjFunX.fen919a97e7edc586ed1b1f27a123c9432b_25,
                ObjFunX.fen7061b59c0abc26f098c5e9774f919d17_27,
                ObjFunX.fen992c90b2b4de07ad47887e1a217d3e23_29,
                ObjFunX.fen3b07c7f419936255f01c0db759068fdc_31,
                ObjFunX.fenff85c366eb811ab7f6217aeeb75bdd65_33});
            this.Category.Location = new System.Drawing.Point(130, 12);
            this.Category.Name = "Category";
            this.Category.Size = new System.Drawing.Size(260, 23);
            // 
            // LblCountry, Country
            // 
            this.LblCountry.Location = new System.Drawing.Point(10, 45);
            this.LblCountry.Name = "LblCountry";
            this.LblCountry.Size = new System.Drawing.Size(115, 23);
            this.LblCountry.Text = "Country";
            this.Country.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Country.Items.AddRange(new object[] {
                Module1.SERT("뗰뗝뗖땘뗃뗘뗔", 597734833),
                Module1.SERT("ỏỬợỪỡỬứỨỾụ", 2085887629),
                Module1.SERT("⼄⼩⼪⼯⼰⼯⼧", 1886990150),
                Module1.SERT("뒑뒳뒼뒳뒶뒳", 438940882),
                Module1.SERT("ඤඈඋඈඊඅඎආ", 88477159),
                Module1.SERT("遐郧遧遶逳遷뀊遚遥遼遺遡遶", 733777939),
                Module1.SERT("ﲶﲐﲆﲒﲗﲜﲁ", 1230699763),
                Module1.SERT("鳂鳭鳤鳫鳤", 832019589),
                Module1.SERT("ࣰ࣋ࣜࣕࣘࣗࣝ", 700516537),
                Module1.SERT("걉걢걳걢걭", 2102242307),
                Module1.SERT("⺲⺜⺗⺀⺘", 845491961),
                Module1.SERT("ឨតខឃបតជ", 1648760806),
                Module1.SERT("ợỒỘỚỀệỒờ", 480190131),
                Module1.SERT("彉彼彫忣", 1064984345),
                Module1.SERT("᭼ᭌ᭙ᭌ᭟", 402463533),
                Module1.SERT("ွညဟ႕ဍဃဆဌဎ၏ါကဂဆခဆဌဎခဎ", 1382027375),
                Module1.SERT("⽅⽹⽰⽸⽽⽰⽿⽵", 700591889)});
            this.Country.Location = new System.Drawing.Point(130, 42);
            this.Country.Name = "Country";
            this.Country.Size = new System.Drawing.Size(260, 23);
            // 
            // LblLimitResults, LimitResults
            // 
            this.LblLimitResults.Location = new System.Drawing.Point(10, 75);
            this.LblLimitResults.Name = "LblLimitResults";
            this.LblLimitResults.Size = new System.Drawing.Size(115, 23);
            this.LimitResults.Location = new System.Drawing.Point(130, 72);
            this.LimitResults.Name = "LimitResults";
            this.LimitResults.Size = new System.Drawing.Size(80, 23);
            this.LimitResults.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LimitResults_KeyDown);
            this.LimitResults.TextChanged += new System.EventHandler(this.LimitResults_TextChanged);
            // 
            // LblSaveToList, SaveToList, BtnAddList, BtnRefreshList
            // 
            this.LblSaveToList.Location = new System.Drawing.Point(10, 105);
            this.LblSaveToList.Name = "LblSaveToList";
            this.LblSaveToList.Size = new System.Drawing.Size(115, 23);
            this.SaveToList.Location = new System.Drawing.Point(130, 102);
            this.SaveToList.Name = "SaveToList";
            this.SaveToList.Size = new System.Drawing.Size(260, 80);
            this.BtnAddList.Location = new System.Drawing.Point(395, 102);
            this.BtnAddList.Name = "BtnAddList";
            this.BtnAddList.Size = new System.Drawing.Size(30, 25);
            this.BtnAddList.Text = "+";
            this.BtnAddList.Click += new System.EventHandler(this.BtnAddList_Click);
            this.BtnRefreshList.Location = new System.Drawing.Point(395, 132);
            this.BtnRefreshList.Name = "BtnRefreshList";
            this.BtnRefreshList.Size = new System.Drawing.Size(30, 25);
            this.BtnRefreshList.Text = "↻";
            this.BtnRefreshList.Click += new System.EventHandler(this.BtnRefreshList_Click);
            // 
            // LblOptions, IsDebug, IsLoadImages, BtnOtherOptions
            // 
            this.LblOptions.Location = new System.Drawing.Point(10, 195);
            this.LblOptions.Name = "LblOptions";
            this.LblOptions.Size = new System.Drawing.Size(115, 23);
            this.IsDebug.Location = new System.Drawing.Point(130, 192);
            this.IsDebug.Name = "IsDebug";
            this.IsDebug.Size = new System.Drawing.Size(100, 23);
            this.IsDebug.CheckedChanged += new System.EventHandler(this.IsDebug_CheckedChanged);
            this.IsLoadImages.Location = new System.Drawing.Point(240, 192);
            this.IsLoadImages.Name = "IsLoadImages";
            this.IsLoadImages.Size = new System.Drawing.Size(150, 23);
            this.IsLoadImages.CheckedChanged += new System.EventHandler(this.IsLoadImages_CheckedChanged);
            this.BtnOtherOptions.Location = new System.Drawing.Point(130, 222);
            this.BtnOtherOptions.Name = "BtnOtherOptions";
            this.BtnOtherOptions.Size = new System.Drawing.Size(140, 28);
            this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
            // 
            // LblData, BtnExportToExcel
            // 
            this.LblData.Location = new System.Drawing.Point(10, 263);
            this.LblData.Name = "LblData";
            this.LblData.Size = new System.Drawing.Size(115, 23);
            this.BtnExportToExcel.Location = new System.Drawing.Point(130, 260);
            this.BtnExportToExcel.Name = "BtnExportToExcel";
            this.BtnExportToExcel.Size = new System.Drawing.Size(140, 28);
            this.BtnExportToExcel.Visible = false;
            this.BtnExportToExcel.Click += new System.EventHandler(this.BtnExportToExcel_Click);
            // 
            // BtnProses, BtnContinue, BtnActions
            // 
            this.BtnProses.Enabled = false;
            this.BtnProses.Location = new System.Drawing.Point(130, 305);
            this.BtnProses.Name = "BtnProses";
            this.BtnProses.Size = new System.Drawing.Size(100, 35);
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            this.BtnContinue.Location = new System.Drawing.Point(240, 305);
            this.BtnContinue.Name = "BtnContinue";
            this.BtnContinue.Size = new System.Drawing.Size(100, 35);
            this.BtnContinue.Visible = false;
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            this.BtnActions.Enabled = false;
            this.BtnActions.Location = new System.Drawing.Point(350, 305);
            this.BtnActions.Name = "BtnActions";
            this.BtnActions.Size = new System.Drawing.Size(100, 35);
            this.BtnActions.Click += new System.EventHandler(this.BtnActions_Click);
            // 
            // Progres, Waiting, TimerWaiting
            // 
            this.Progres.Location = new System.Drawing.Point(10, 355);
            this.Progres.Name = "Progres";
            this.Progres.Size = new System.Drawing.Size(440, 20);
            this.Progres.Visible = false;
            this.Waiting.Location = new System.Drawing.Point(10, 385);
            this.Waiting.Name = "Waiting";
            this.Waiting.Size = new System.Drawing.Size(440, 10);
            this.Waiting.Visible = false;
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
            // 
            // MnActions
            // 
            this.MnActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MnClearCache, this.MnTest });
            this.MnActions.Name = "MnActions";
            this.MnClearCache.Name = "MnClearCache";
            this.MnClearCache.Click += new System.EventHandler(this.MnClearCache_Click);
            this.MnTest.Name = "MnTest";
            this.MnTest.Click += new System.EventHandler(this.MnTest_Click);
            // 
            // FrmLocantoInternational
            // 
            this.ClientSize = new System.Drawing.Size(1100, 680);
            this.Controls.Add(this.MainContainer);
            this.Name = "FrmLocantoInternational";
            this.Text = this.ToolName;
            this.MainContainer.Panel2.ResumeLayout(false);
            this.MainContainer.ResumeLayout(false);
            this.Tab1.ResumeLayout(false);
            this.TabProcess.ResumeLayout(false);
            this.MnActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
