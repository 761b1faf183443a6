namespace CyneRex.SyntaxEditor.CodeCreator.Forms
{
	partial class FindAndReplace
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindAndReplace));
            this.table = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ReplaceOnInfo = new DevExpress.XtraEditors.LabelControl();
            this.findInfo = new DevExpress.XtraEditors.LabelControl();
            this.FindText = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ReplaceOn = new DevExpress.XtraEditors.ComboBoxEdit();
            this.FindOptionPanel = new DevExpress.XtraEditors.GroupControl();
            this.UsingSomething = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Use = new DevExpress.XtraEditors.CheckEdit();
            this.SearchUp = new DevExpress.XtraEditors.CheckEdit();
            this.MatchWholeWord = new DevExpress.XtraEditors.CheckEdit();
            this.MatchCase = new DevExpress.XtraEditors.CheckEdit();
            this.SearchAreaInfo = new DevExpress.XtraEditors.LabelControl();
            this.SearchAreaSelect = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.ReplaceAll = new DevExpress.XtraEditors.SimpleButton();
            this.Replace = new DevExpress.XtraEditors.SimpleButton();
            this.FindNext = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.MainMenu = new DevExpress.XtraBars.Bar();
            this.mFindButton = new DevExpress.XtraBars.BarButtonItem();
            this.mReplaceButton = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.table.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FindText.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReplaceOn.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FindOptionPanel)).BeginInit();
            this.FindOptionPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UsingSomething.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Use.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchUp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MatchWholeWord.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MatchCase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchAreaSelect.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table.ColumnCount = 1;
            this.table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.table.Location = new System.Drawing.Point(0, 32);
            this.table.Name = "table";
            this.table.RowCount = 1;
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 327F));
            this.table.Size = new System.Drawing.Size(581, 327);
            this.table.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.ReplaceOnInfo, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.findInfo, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.FindText, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.ReplaceOn, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.FindOptionPanel, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.SearchAreaInfo, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.SearchAreaSelect, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 0, 7);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 9;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(581, 327);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // ReplaceOnInfo
            // 
            this.ReplaceOnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ReplaceOnInfo.Location = new System.Drawing.Point(3, 48);
            this.ReplaceOnInfo.Name = "ReplaceOnInfo";
            this.ReplaceOnInfo.Size = new System.Drawing.Size(67, 13);
            this.ReplaceOnInfo.TabIndex = 2;
            this.ReplaceOnInfo.Text = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.заменить_на;
            // 
            // findInfo
            // 
            this.findInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.findInfo.Location = new System.Drawing.Point(3, 3);
            this.findInfo.Name = "findInfo";
            this.findInfo.Size = new System.Drawing.Size(35, 13);
            this.findInfo.TabIndex = 0;
            this.findInfo.Text = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.найти;
            // 
            // FindText
            // 
            this.FindText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.FindText.Location = new System.Drawing.Point(3, 22);
            this.FindText.Name = "FindText";
            this.FindText.Properties.AutoComplete = false;
            this.FindText.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FindText.Properties.CaseSensitiveSearch = true;
            this.FindText.Size = new System.Drawing.Size(575, 20);
            this.FindText.TabIndex = 1;
            this.FindText.SelectedIndexChanged += new System.EventHandler(this.FindText_SelectedIndexChanged);
            this.FindText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FindText_KeyDown);
            // 
            // ReplaceOn
            // 
            this.ReplaceOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ReplaceOn.Location = new System.Drawing.Point(3, 67);
            this.ReplaceOn.Name = "ReplaceOn";
            this.ReplaceOn.Properties.AutoComplete = false;
            this.ReplaceOn.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ReplaceOn.Properties.CaseSensitiveSearch = true;
            this.ReplaceOn.Size = new System.Drawing.Size(575, 20);
            this.ReplaceOn.TabIndex = 3;
            this.ReplaceOn.SelectedIndexChanged += new System.EventHandler(this.ReplaceOn_SelectedIndexChanged);
            this.ReplaceOn.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReplaceOn_KeyDown);
            // 
            // FindOptionPanel
            // 
            this.FindOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FindOptionPanel.Controls.Add(this.UsingSomething);
            this.FindOptionPanel.Controls.Add(this.Use);
            this.FindOptionPanel.Controls.Add(this.SearchUp);
            this.FindOptionPanel.Controls.Add(this.MatchWholeWord);
            this.FindOptionPanel.Controls.Add(this.MatchCase);
            this.FindOptionPanel.Location = new System.Drawing.Point(3, 138);
            this.FindOptionPanel.Name = "FindOptionPanel";
            this.FindOptionPanel.Size = new System.Drawing.Size(575, 154);
            this.FindOptionPanel.TabIndex = 4;
            this.FindOptionPanel.Text = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.параметры_поиска;
            // 
            // UsingSomething
            // 
            this.UsingSomething.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.UsingSomething.EditValue = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.регулярные_выражения;
            this.UsingSomething.Enabled = false;
            this.UsingSomething.Location = new System.Drawing.Point(30, 125);
            this.UsingSomething.Name = "UsingSomething";
            this.UsingSomething.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.UsingSomething.Properties.Appearance.Options.UseBackColor = true;
            this.UsingSomething.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.UsingSomething.Properties.Items.AddRange(new object[] {
            global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.регулярные_выражения,
            global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.знаки_подстановки});
            this.UsingSomething.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.UsingSomething.Size = new System.Drawing.Size(539, 20);
            this.UsingSomething.TabIndex = 4;
            this.UsingSomething.SelectedIndexChanged += new System.EventHandler(this.UsingSomething_SelectedIndexChanged);
            // 
            // Use
            // 
            this.Use.Location = new System.Drawing.Point(10, 100);
            this.Use.Name = "Use";
            this.Use.Properties.Caption = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.использовать;
            this.Use.Size = new System.Drawing.Size(129, 19);
            this.Use.TabIndex = 3;
            this.Use.CheckedChanged += new System.EventHandler(this.Use_CheckedChanged);
            // 
            // SearchUp
            // 
            this.SearchUp.Location = new System.Drawing.Point(10, 75);
            this.SearchUp.Name = "SearchUp";
            this.SearchUp.Properties.Caption = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.искать_назад;
            this.SearchUp.Size = new System.Drawing.Size(129, 19);
            this.SearchUp.TabIndex = 2;
            this.SearchUp.CheckedChanged += new System.EventHandler(this.SearchDown_CheckedChanged);
            // 
            // MatchWholeWord
            // 
            this.MatchWholeWord.Location = new System.Drawing.Point(10, 50);
            this.MatchWholeWord.Name = "MatchWholeWord";
            this.MatchWholeWord.Properties.Caption = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.слово_целиком;
            this.MatchWholeWord.Size = new System.Drawing.Size(129, 19);
            this.MatchWholeWord.TabIndex = 1;
            this.MatchWholeWord.CheckedChanged += new System.EventHandler(this.MatchWholeWord_CheckedChanged);
            // 
            // MatchCase
            // 
            this.MatchCase.Location = new System.Drawing.Point(10, 25);
            this.MatchCase.Name = "MatchCase";
            this.MatchCase.Properties.Caption = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.с_учтом_регистра;
            this.MatchCase.Size = new System.Drawing.Size(129, 19);
            this.MatchCase.TabIndex = 0;
            this.MatchCase.CheckedChanged += new System.EventHandler(this.MatchCase_CheckedChanged);
            // 
            // SearchAreaInfo
            // 
            this.SearchAreaInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchAreaInfo.Location = new System.Drawing.Point(3, 93);
            this.SearchAreaInfo.Name = "SearchAreaInfo";
            this.SearchAreaInfo.Size = new System.Drawing.Size(85, 13);
            this.SearchAreaInfo.TabIndex = 5;
            this.SearchAreaInfo.Text = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.область_поиска;
            // 
            // SearchAreaSelect
            // 
            this.SearchAreaSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchAreaSelect.Location = new System.Drawing.Point(3, 112);
            this.SearchAreaSelect.Name = "SearchAreaSelect";
            this.SearchAreaSelect.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.SearchAreaSelect.Properties.Appearance.Options.UseBackColor = true;
            this.SearchAreaSelect.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.SearchAreaSelect.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.SearchAreaSelect.Size = new System.Drawing.Size(575, 20);
            this.SearchAreaSelect.TabIndex = 6;
            this.SearchAreaSelect.SelectedIndexChanged += new System.EventHandler(this.SearchAreaSelect_SelectedIndexChanged);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.ReplaceAll, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.Replace, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.FindNext, 1, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 295);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(581, 29);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // ReplaceAll
            // 
            this.ReplaceAll.Location = new System.Drawing.Point(428, 3);
            this.ReplaceAll.Name = "ReplaceAll";
            this.ReplaceAll.Size = new System.Drawing.Size(150, 23);
            this.ReplaceAll.TabIndex = 0;
            this.ReplaceAll.Text = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.заменить_вс;
            this.ReplaceAll.Click += new System.EventHandler(this.ReplaceAll_Click);
            // 
            // Replace
            // 
            this.Replace.Location = new System.Drawing.Point(272, 3);
            this.Replace.Name = "Replace";
            this.Replace.Size = new System.Drawing.Size(150, 23);
            this.Replace.TabIndex = 1;
            this.Replace.Text = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.заменить;
            this.Replace.Click += new System.EventHandler(this.Replace_Click);
            // 
            // FindNext
            // 
            this.FindNext.Location = new System.Drawing.Point(116, 3);
            this.FindNext.Name = "FindNext";
            this.FindNext.Size = new System.Drawing.Size(150, 23);
            this.FindNext.TabIndex = 2;
            this.FindNext.Text = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.найти_далее;
            this.FindNext.Click += new System.EventHandler(this.FindNext_Click);
            // 
            // imageCollection
            // 
            this.imageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection.ImageStream")));
            this.imageCollection.Images.SetKeyName(0, "1358775966_gtk-find-and-replace.png");
            this.imageCollection.Images.SetKeyName(1, "1358776003_stock_search-and-replace.png");
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.MainMenu});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Images = this.imageCollection;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mFindButton,
            this.mReplaceButton});
            this.barManager.MainMenu = this.MainMenu;
            this.barManager.MaxItemId = 2;
            // 
            // MainMenu
            // 
            this.MainMenu.BarItemHorzIndent = 10;
            this.MainMenu.BarItemVertIndent = 5;
            this.MainMenu.BarName = "Main menu";
            this.MainMenu.DockCol = 0;
            this.MainMenu.DockRow = 0;
            this.MainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.MainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mFindButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReplaceButton)});
            this.MainMenu.OptionsBar.AllowQuickCustomization = false;
            this.MainMenu.OptionsBar.DisableClose = true;
            this.MainMenu.OptionsBar.DisableCustomization = true;
            this.MainMenu.OptionsBar.DrawDragBorder = false;
            this.MainMenu.OptionsBar.UseWholeRow = true;
            this.MainMenu.Text = "Main menu";
            // 
            // mFindButton
            // 
            this.mFindButton.Caption = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.поиск;
            this.mFindButton.Id = 0;
            this.mFindButton.ImageOptions.ImageIndex = 0;
            this.mFindButton.Name = "mFindButton";
            this.mFindButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.mFindButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FindButton_ItemClick);
            // 
            // mReplaceButton
            // 
            this.mReplaceButton.Caption = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.замена;
            this.mReplaceButton.Id = 1;
            this.mReplaceButton.ImageOptions.ImageIndex = 1;
            this.mReplaceButton.Name = "mReplaceButton";
            this.mReplaceButton.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.mReplaceButton.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ReplaceButton_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager;
            this.barDockControlTop.Size = new System.Drawing.Size(584, 28);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 362);
            this.barDockControlBottom.Manager = this.barManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(584, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 28);
            this.barDockControlLeft.Manager = this.barManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 334);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(584, 28);
            this.barDockControlRight.Manager = this.barManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 334);
            // 
            // FindAndReplace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 362);
            this.Controls.Add(this.table);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FindAndReplace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = global::CyneRex.SyntaxEditor.Properties.CyneRex_SyntaxEditorStringResources.поиск_и_замена;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindAndReplace_FormClosing);
            this.Shown += new System.EventHandler(this.FindAndReplace_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FindAndReplace_KeyDown);
            this.table.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FindText.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReplaceOn.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FindOptionPanel)).EndInit();
            this.FindOptionPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UsingSomething.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Use.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchUp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MatchWholeWord.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MatchCase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchAreaSelect.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.TableLayoutPanel table;
        private DevExpress.Utils.ImageCollection imageCollection;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.LabelControl ReplaceOnInfo;
        private DevExpress.XtraEditors.LabelControl findInfo;
        private DevExpress.XtraEditors.ComboBoxEdit FindText;
        private DevExpress.XtraEditors.ComboBoxEdit ReplaceOn;
        private DevExpress.XtraEditors.GroupControl FindOptionPanel;
        private DevExpress.XtraEditors.ComboBoxEdit UsingSomething;
        private DevExpress.XtraEditors.CheckEdit Use;
        private DevExpress.XtraEditors.CheckEdit SearchUp;
        private DevExpress.XtraEditors.CheckEdit MatchWholeWord;
        private DevExpress.XtraEditors.CheckEdit MatchCase;
        private DevExpress.XtraEditors.LabelControl SearchAreaInfo;
        private DevExpress.XtraEditors.ComboBoxEdit SearchAreaSelect;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton ReplaceAll;
        private DevExpress.XtraEditors.SimpleButton Replace;
        private DevExpress.XtraEditors.SimpleButton FindNext;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar MainMenu;
        private DevExpress.XtraBars.BarButtonItem mFindButton;
        private DevExpress.XtraBars.BarButtonItem mReplaceButton;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
	}
}
