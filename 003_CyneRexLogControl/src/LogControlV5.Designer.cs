using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CyneRex.InterfacesLibrary.Enums.Log;
using CyneRex.LogControl.Properties;

namespace CyneRex.LogControl
{
    partial class LogControlV5
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gvMain;
        private DevExpress.XtraGrid.Columns.GridColumn gcolType;
        private DevExpress.XtraGrid.Columns.GridColumn gcolTime;
        private GridColumn gcolMessage;
        private DevExpress.XtraGrid.Columns.GridColumn gcolBackColorType;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private RepositoryItemImageComboBox repositoryItemImageComboBox1;        
        private DevExpress.Utils.ImageCollection icMessageIcons;
        private BarManager bmngMain;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private Bar bar1;
        private BarCheckItem bciErrors;
        private BarCheckItem bciWarnings;
        private BarCheckItem bciMessages;
        private BarCheckItem bciEnableAutoScrol;
        private BarButtonItem bbiClearLog;
        private BarButtonItem bbiOpenInPM;
        private BarButtonItem bbiCopyActionId;
        private BarButtonItem bbiCopyInternalActionId;
        private BarButtonItem bbiCopyMessage;
        private PopupMenu pmnMessageActions;
        private GridColumn gcolWay;
        private BarCheckItem bciAutoHeight;
        private BarCheckItem bciColorFilter;
        private LogPopupMenu pmnColors;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogControlV5));
            this.gcMain = new DevExpress.XtraGrid.GridControl();
            this.gvMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcolType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.icMessageIcons = new DevExpress.Utils.ImageCollection();
            this.gcolTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolWay = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcolMessage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gcolBackColorType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bmngMain = new DevExpress.XtraBars.BarManager();
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.bciErrors = new DevExpress.XtraBars.BarCheckItem();
            this.bciWarnings = new DevExpress.XtraBars.BarCheckItem();
            this.bciMessages = new DevExpress.XtraBars.BarCheckItem();
            this.bciColorFilter = new DevExpress.XtraBars.BarCheckItem();
            this.bciEnableAutoScrol = new DevExpress.XtraBars.BarCheckItem();
            this.bciAutoHeight = new DevExpress.XtraBars.BarCheckItem();
            this.bbiClearLog = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bbiOpenInPM = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCopyActionId = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCopyInternalActionId = new DevExpress.XtraBars.BarButtonItem();
            this.bbiCopyMessage = new DevExpress.XtraBars.BarButtonItem();
            this.pmnMessageActions = new DevExpress.XtraBars.PopupMenu();
            this.pmnColors = new CyneRex.LogControl.LogPopupMenu();
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icMessageIcons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmngMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmnMessageActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmnColors)).BeginInit();
            this.SuspendLayout();
            // 
            // gcMain
            // 
            this.gcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcMain.Location = new System.Drawing.Point(0, 0);
            this.gcMain.MainView = this.gvMain;
            this.gcMain.Margin = new System.Windows.Forms.Padding(0);
            this.gcMain.Name = "gcMain";
            this.gcMain.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1,
            this.repositoryItemImageComboBox1});
            this.gcMain.Size = new System.Drawing.Size(586, 219);
            this.gcMain.TabIndex = 8;
            this.gcMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvMain});
            // 
            // gvMain
            // 
            this.gvMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gvMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcolType,
            this.gcolTime,
            this.gcolWay,
            this.gcolMessage,
            this.gcolBackColorType});
            this.gvMain.GridControl = this.gcMain;
            this.gvMain.Images = this.icMessageIcons;
            this.gvMain.Name = "gvMain";
            this.gvMain.OptionsSelection.MultiSelect = true;
            this.gvMain.OptionsView.EnableAppearanceEvenRow = true;
            this.gvMain.OptionsView.ShowGroupPanel = false;
            this.gvMain.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gvMain.OptionsView.ShowIndicator = false;
            this.gvMain.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gcolType.AppearanceHeader.Options.UseTextOptions = true;
            this.gcolType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gcolType.Caption = CyneRex_LogControlStringResources.тип;
            this.gcolType.ColumnEdit = this.repositoryItemImageComboBox1;
            this.gcolType.FieldName = "ClnType";
            this.gcolType.MaxWidth = 20;
            this.gcolType.Name = "gcolType";
            this.gcolType.OptionsColumn.AllowEdit = false;
            this.gcolType.OptionsColumn.AllowFocus = false;
            this.gcolType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.gcolType.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
            this.gcolType.Visible = true;
            this.gcolType.VisibleIndex = 0;
            this.gcolType.Width = 20;
            // 
            // repositoryItemImageComboBox1
            // 
            this.repositoryItemImageComboBox1.AutoHeight = false;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox1.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 2, 2)});
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.SmallImages = this.icMessageIcons;
            // 
            // icMessageIcons
            // 
            this.icMessageIcons.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("icMessageIcons.ImageStream")));
            this.icMessageIcons.Images.SetKeyName(0, "Error.png");
            this.icMessageIcons.Images.SetKeyName(1, "Info.png");
            this.icMessageIcons.Images.SetKeyName(2, "Warning.png");
            this.icMessageIcons.Images.SetKeyName(3, "ClearButton.png");
            this.icMessageIcons.Images.SetKeyName(4, "ScrollButton.png");
            this.icMessageIcons.Images.SetKeyName(5, "line_height.png");
            this.icMessageIcons.Images.SetKeyName(6, "ErrorButton.png");
            this.icMessageIcons.Images.SetKeyName(7, "WarningButton.png");
            this.icMessageIcons.Images.SetKeyName(8, "InfoButton.png");
            // 
            // gcolTime
            // 
            this.gcolTime.Caption = CyneRex_LogControlStringResources.время;
            this.gcolTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gcolTime.MinWidth = 10;
            this.gcolTime.Name = "gcolTime";
            this.gcolTime.OptionsColumn.AllowEdit = false;
            this.gcolTime.OptionsColumn.AllowFocus = false;
            this.gcolTime.OptionsColumn.ReadOnly = true;
            this.gcolTime.Visible = true;
            this.gcolTime.VisibleIndex = 1;
            this.gcolTime.Width = 27;
            // 
            // gcolWay
            // 
            this.gcolWay.Caption = " ";
            this.gcolWay.FieldName = "ClnWay";
            this.gcolWay.Name = "gcolWay";
            this.gcolWay.Visible = true;
            this.gcolWay.VisibleIndex = 2;
            this.gcolWay.Width = 200;
            // 
            // gcolMessage
            // 
            this.gcolMessage.Caption = CyneRex_LogControlStringResources.сообщение;
            this.gcolMessage.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gcolMessage.Name = "gcolMessage";
            this.gcolMessage.Visible = true;
            this.gcolMessage.VisibleIndex = 3;
            this.gcolMessage.Width = 310;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gcolBackColorType
            // 
            this.gcolBackColorType.Caption = CyneRex_LogControlStringResources.цвет_сообщения;
            this.gcolBackColorType.FieldName = "ClnBackColorType";
            this.gcolBackColorType.Name = "gcolBackColorType";
            this.gcolBackColorType.Width = 310;
            // 
            // bmngMain
            // 
            this.bmngMain.AllowCustomization = false;
            this.bmngMain.AllowQuickCustomization = false;
            this.bmngMain.AllowShowToolbarsPopup = false;
            this.bmngMain.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1});
            this.bmngMain.DockControls.Add(this.barDockControlTop);
            this.bmngMain.DockControls.Add(this.barDockControlBottom);
            this.bmngMain.DockControls.Add(this.barDockControlLeft);
            this.bmngMain.DockControls.Add(this.barDockControlRight);
            this.bmngMain.Form = this;
            this.bmngMain.Images = this.icMessageIcons;
            this.bmngMain.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bbiOpenInPM,
            this.bbiCopyActionId,
            this.bbiCopyInternalActionId,
            this.bbiCopyMessage,
            this.bciErrors,
            this.bciWarnings,
            this.bciMessages,
            this.bciEnableAutoScrol,
            this.bbiClearLog,
            this.bciAutoHeight,
            this.bciColorFilter});
            this.bmngMain.MaxItemId = 12;
            // 
            // bar1
            // 
            this.bar1.BarName = "Custom 2";
            this.bar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Right;
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Right;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bciErrors),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciWarnings),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciMessages),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciColorFilter, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciEnableAutoScrol, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.bciAutoHeight),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiClearLog, true)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Custom 2";
            // 
            // bciErrors
            // 
            this.bciErrors.Caption = CyneRex_LogControlStringResources.ошибки;
            this.bciErrors.Id = 1;
            this.bciErrors.ImageOptions.ImageIndex = 6;
            this.bciErrors.Name = "bciErrors";
            // 
            // bciWarnings
            // 
            this.bciWarnings.Caption = CyneRex_LogControlStringResources.предупреждения;
            this.bciWarnings.Id = 2;
            this.bciWarnings.ImageOptions.ImageIndex = 7;
            this.bciWarnings.Name = "bciWarnings";
            // 
            // bciMessages
            // 
            this.bciMessages.Caption = CyneRex_LogControlStringResources.сообщения;
            this.bciMessages.Id = 3;
            this.bciMessages.ImageOptions.ImageIndex = 8;
            this.bciMessages.Name = "bciMessages";
            // 
            // bciColorFilter
            // 
            this.bciColorFilter.Id = 10;
            this.bciColorFilter.ImageOptions.SvgImage = Resources.logColor;
            this.bciColorFilter.Name = "bciColorFilter";
            // 
            // bciEnableAutoScrol
            // 
            this.bciEnableAutoScrol.Caption = CyneRex_LogControlStringResources.автопрокрутка;
            this.bciEnableAutoScrol.Id = 4;
            this.bciEnableAutoScrol.ImageOptions.SvgImage = Resources.logScroll;
            this.bciEnableAutoScrol.Name = "bciEnableAutoScrol";
            // 
            // bciAutoHeight
            // 
            this.bciAutoHeight.Caption = CyneRex_LogControlStringResources.автоподбор_высоты_строк;
            this.bciAutoHeight.Id = 8;
            this.bciAutoHeight.ImageOptions.SvgImage = Resources.logAutoSize;
            this.bciAutoHeight.Name = "bciAutoHeight";
            // 
            // bbiClearLog
            // 
            this.bbiClearLog.Caption = CyneRex_LogControlStringResources.очистить_лог;
            this.bbiClearLog.Id = 5;
            this.bbiClearLog.ImageOptions.SvgImage = Resources.logClear;
            this.bbiClearLog.Name = "bbiClearLog";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.bmngMain;
            this.barDockControlTop.Size = new System.Drawing.Size(621, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 219);
            this.barDockControlBottom.Manager = this.bmngMain;
            this.barDockControlBottom.Size = new System.Drawing.Size(621, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.bmngMain;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 219);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(586, 0);
            this.barDockControlRight.Manager = this.bmngMain;
            this.barDockControlRight.Size = new System.Drawing.Size(35, 219);
            // 
            // bbiOpenInPM
            // 
            this.bbiOpenInPM.Caption = CyneRex_LogControlStringResources.показать_действие_в_pm;
            this.bbiOpenInPM.Id = 15;
            this.bbiOpenInPM.ImageOptions.SvgImage = Resources.logOpenInPm;
            this.bbiOpenInPM.Name = "bbiOpenInPM";
            // 
            // bbiCopyActionId
            // 
            this.bbiCopyActionId.Caption = CyneRex_LogControlStringResources.скопировать_id_действия;
            this.bbiCopyActionId.Id = 0;
            this.bbiCopyActionId.Name = "bbiCopyActionId";
            // 
            // bbiCopyInternalActionId
            // 
            this.bbiCopyInternalActionId.Caption = CyneRex_LogControlStringResources.скопировать_id_внутреннего_действ;
            this.bbiCopyInternalActionId.Id = 0;
            this.bbiCopyInternalActionId.Name = "bbiCopyInternalActionId";
            this.bbiCopyInternalActionId.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // bbiCopyMessage
            // 
            this.bbiCopyMessage.Caption = CyneRex_LogControlStringResources.скопировать_сообщение;
            this.bbiCopyMessage.Id = 6;
            this.bbiCopyMessage.Name = "bbiCopyMessage";
            // 
            // pmnMessageActions
            // 
            this.pmnMessageActions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiOpenInPM),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopyActionId),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopyInternalActionId),
            new DevExpress.XtraBars.LinkPersistInfo(this.bbiCopyMessage)});
            this.pmnMessageActions.Manager = this.bmngMain;
            this.pmnMessageActions.Name = "pmnMessageActions";
            // 
            // pmnColors
            // 
            this.pmnColors.Manager = this.bmngMain;
            this.pmnColors.Name = "pmnColors";
            // 
            // LogControlV5
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gcMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "LogControlV5";
            this.Size = new System.Drawing.Size(621, 219);
            ((System.ComponentModel.ISupportInitialize)(this.gcMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icMessageIcons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmngMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmnMessageActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pmnColors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
