namespace CyneRex.SyntaxEditor.CodeCreator.Controls
{
	partial class TextEditor
	{
		private System.ComponentModel.IContainer components = null;
		private CyneRex.SyntaxEditor.MacrosEditor.ZSyntaxEditor editor;
		private DevExpress.XtraBars.PopupMenu popupMenu;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.Utils.ImageCollection popUpImageCollection;
		private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
		private ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.NavigableSymbolSelector typeMemberDropDownList;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextEditor));
			this.editor = new CyneRex.SyntaxEditor.MacrosEditor.ZSyntaxEditor();
			this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.popUpImageCollection = new DevExpress.Utils.ImageCollection(this.components);
			this.typeMemberDropDownList = new ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.NavigableSymbolSelector();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popUpImageCollection)).BeginInit();
			this.SuspendLayout();
			// 
			// editor
			// 
			this.editor.AllowDrop = true;
			this.editor.CanSplitHorizontally = false;
			this.editor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.editor.Document.OutliningMode = ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining.OutliningMode.Manual;
			this.editor.HasSearchOverlayPaneKeyBindings = false;
			this.editor.IsLineNumberMarginVisible = true;
			this.editor.Location = new System.Drawing.Point(0, 21);
			this.editor.Name = "editor";
			this.editor.PlaceholderFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.editor.PlaceholderPadding = new System.Windows.Forms.Padding(3);
			this.editor.Size = new System.Drawing.Size(519, 373);
			this.editor.TabIndex = 0;
			this.editor.DocumentIsModifiedChanged += new System.EventHandler(this.SyntaxEditor_DocumentModifiedChanged);
			this.editor.DocumentLanguageChanged += new System.EventHandler<ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.EditorDocumentLanguageChangedEventArgs>(this.Editor_DocumentLanguageChanged);
			this.editor.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SyntaxEditor_Scroll);
			this.editor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SyntaxEditor_MouseClick);
			this.editor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SyntaxEditor_MouseDown);
			this.editor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SyntaxEditor_ViewMouseDown);
			this.editor.MouseLeave += new System.EventHandler(this.SyntaxEditor_MouseLeave);
			this.editor.MouseHover += new System.EventHandler(this.SyntaxEditor_ViewMouseHover);
			this.editor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.SyntaxEditor_MouseMove);
			this.editor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SyntaxEditor_MouseUp);
			// 
			// popupMenu
			// 
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			// 
			// barManager
			// 
			this.barManager.Controller = this.barAndDockingController1;
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Images = this.popUpImageCollection;
			this.barManager.MaxItemId = 1;
			this.barManager.UseF10KeyForMenu = false;
			// 
			// barAndDockingController1
			// 
			this.barAndDockingController1.PaintStyleName = "Skin";
			this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager;
			this.barDockControlTop.Size = new System.Drawing.Size(519, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 394);
			this.barDockControlBottom.Manager = this.barManager;
			this.barDockControlBottom.Size = new System.Drawing.Size(519, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 394);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(519, 0);
			this.barDockControlRight.Manager = this.barManager;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 394);
			// 
			// popUpImageCollection
			// 
			this.popUpImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("popUpImageCollection.ImageStream")));
			this.popUpImageCollection.Images.SetKeyName(0, "undo.png");
			this.popUpImageCollection.Images.SetKeyName(1, "redo.png");
			this.popUpImageCollection.Images.SetKeyName(2, "cut.png");
			this.popUpImageCollection.Images.SetKeyName(3, "copy.png");
			this.popUpImageCollection.Images.SetKeyName(4, "paste.png");
			this.popUpImageCollection.Images.SetKeyName(5, "delete.png");
			this.popUpImageCollection.Images.SetKeyName(6, "glasses.png");
			this.popUpImageCollection.Images.SetKeyName(7, "breakpoint.png");
			this.popUpImageCollection.Images.SetKeyName(8, "Insert Snippet.png");
			// 
			// typeMemberDropDownList
			// 
			this.typeMemberDropDownList.Dock = System.Windows.Forms.DockStyle.Top;
			this.typeMemberDropDownList.Location = new System.Drawing.Point(0, 0);
			this.typeMemberDropDownList.Name = "typeMemberDropDownList";
			this.typeMemberDropDownList.Size = new System.Drawing.Size(519, 21);
			this.typeMemberDropDownList.SyntaxEditor = this.editor;
			this.typeMemberDropDownList.TabIndex = 5;
			this.typeMemberDropDownList.Text = "navigableSymbolSelector1";
			this.typeMemberDropDownList.MouseLeave += new System.EventHandler(this.TypeMemberDropDownList_MouseLeave);
			this.typeMemberDropDownList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TypeMemberDropDownList_MouseMove);
			// 
			// TextEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.editor);
			this.Controls.Add(this.typeMemberDropDownList);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "TextEditor";
			this.Size = new System.Drawing.Size(519, 394);
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popUpImageCollection)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
