namespace braletor
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	/// <summary>
	/// Main window. Each ListView item is one track: Text is the file name and SubItems[1] is the
	/// full path that Save writes back, so every item added must carry that second sub-item.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		// The language-dependent text string resources
		private const string g_szAskResetSettings = "Are you sure you want to reset all settings for this application?";
		private const string g_szAskUnsavedChanges = "Do you want to save your changes first?";
		private const string g_szAskRemoveAll = "Are you sure you want to delete all items?";
		private const string g_szFilesMissing = " file(s) were ignored because they are missing.";
		private const string g_szSaved = "File saved successfully.";

		/// <summary>
		/// The playlist is always OutputFile inside the folder the executable started from, and
		/// Open and Save build the same path. Save keeps the previous file beside it with ".bak"
		/// appended, replacing any earlier backup.
		/// </summary>
		private static string g_szGamePath = Application.StartupPath;

		/// <summary>
		/// True when the list differs from the file last opened or saved. Add, delete, delete all,
		/// move, import, and toggling Auto Sort on a non-empty list set it; New, Open and Save
		/// clear it. DiscardChanges reads it before the list is replaced or the form closes.
		/// </summary>
		private bool g_bChanges;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuMain;
		private System.Windows.Forms.ToolStrip toolbarMain;
		private System.Windows.Forms.StatusStrip statusMain;
		private System.Windows.Forms.ListView listFiles;
		private System.Windows.Forms.ToolStripMenuItem menuFile;
		private System.Windows.Forms.ToolStripMenuItem menuFileNew;
		private System.Windows.Forms.ToolStripMenuItem menuFileOpen;
		private System.Windows.Forms.ToolStripMenuItem menuFileSave;
		private System.Windows.Forms.ToolStripSeparator menuFileSeparator1;
		private System.Windows.Forms.ToolStripMenuItem menuFileExit;
		private System.Windows.Forms.ToolStripMenuItem menuFileImport;
		private System.Windows.Forms.ToolStripMenuItem menuItem;
		private System.Windows.Forms.ToolStripMenuItem menuItemAdd;
		private System.Windows.Forms.ToolStripMenuItem menuItemDelete;
		private System.Windows.Forms.ToolStripMenuItem menuItemMoveUp;
		private System.Windows.Forms.ToolStripMenuItem menuItemMoveDown;
		private System.Windows.Forms.ToolStripMenuItem menuItemDeleteAll;
		private System.Windows.Forms.ToolStripSeparator menuItemSeparator1;
		private System.Windows.Forms.ToolStripSeparator menuItemSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuItemAutoSort;
		private System.Windows.Forms.ToolStripMenuItem menuItemSelectAll;
		private System.Windows.Forms.ToolStripMenuItem menuItemSelectNone;
		private System.Windows.Forms.ToolStripButton toolbarMainNew;
		private System.Windows.Forms.ToolStripButton toolbarMainOpen;
		private System.Windows.Forms.ToolStripButton toolbarMainSave;
		private System.Windows.Forms.ToolStripSeparator toolbarMainSeparator1;
		private System.Windows.Forms.ToolStripButton toolbarMainAdd;
		private System.Windows.Forms.ToolStripButton toolbarMainDelete;
		private System.Windows.Forms.ToolStripSeparator toolbarMainSeparator2;
		private System.Windows.Forms.ToolStripButton toolbarMainMoveUp;
		private System.Windows.Forms.ToolStripButton toolbarMainMoveDown;
		private System.Windows.Forms.ToolStripButton toolbarMainAutoSort;
		private System.Windows.Forms.ToolStripButton toolbarMainAbout;
		private System.Windows.Forms.ToolStripStatusLabel statusMainInfo;
		private System.Windows.Forms.ColumnHeader columnFile;
		private System.Windows.Forms.ColumnHeader columnPath;
		private System.Windows.Forms.ToolStripStatusLabel statusMainFileCount;
		private System.Windows.Forms.ToolStripStatusLabel statusMainUnsavedChanges;
		private System.Windows.Forms.ToolStripSeparator toolbarMainSeparator3;
		private System.Windows.Forms.ToolStripMenuItem menuFileResetSettings;
		private System.Windows.Forms.ToolStripButton toolbarMainSelectAll;
		private System.Windows.Forms.ToolStripButton toolbarMainSelectNone;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		
		private void InitializeComponent()
		{
			this.menuMain = new System.Windows.Forms.MenuStrip();
			this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileNew = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileSave = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileImport = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuFileResetSettings = new System.Windows.Forms.ToolStripMenuItem();
			this.menuFileExit = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemMoveUp = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemAutoSort = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.menuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemSelectNone = new System.Windows.Forms.ToolStripMenuItem();
			this.toolbarMain = new System.Windows.Forms.ToolStrip();
			this.toolbarMainNew = new System.Windows.Forms.ToolStripButton();
			this.toolbarMainOpen = new System.Windows.Forms.ToolStripButton();
			this.toolbarMainSave = new System.Windows.Forms.ToolStripButton();
			this.toolbarMainSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolbarMainAdd = new System.Windows.Forms.ToolStripButton();
			this.toolbarMainDelete = new System.Windows.Forms.ToolStripButton();
			this.toolbarMainSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolbarMainMoveUp = new System.Windows.Forms.ToolStripButton();
			this.toolbarMainMoveDown = new System.Windows.Forms.ToolStripButton();
			this.toolbarMainAutoSort = new System.Windows.Forms.ToolStripButton();
			this.toolbarMainSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolbarMainSelectAll = new System.Windows.Forms.ToolStripButton();
			this.toolbarMainSelectNone = new System.Windows.Forms.ToolStripButton();
			this.toolbarMainAbout = new System.Windows.Forms.ToolStripButton();
			this.listFiles = new System.Windows.Forms.ListView();
			this.columnFile = new System.Windows.Forms.ColumnHeader();
			this.columnPath = new System.Windows.Forms.ColumnHeader();
			this.statusMain = new System.Windows.Forms.StatusStrip();
			this.statusMainInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusMainUnsavedChanges = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusMainFileCount = new System.Windows.Forms.ToolStripStatusLabel();

			this.menuMain.SuspendLayout();
			this.toolbarMain.SuspendLayout();
			this.statusMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuMain
			// 
			this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuFile,
				this.menuItem
			});
			this.menuMain.Location = new System.Drawing.Point(0, 0);
			this.menuMain.Name = "menuMain";
			this.menuMain.Size = new System.Drawing.Size(464, 24);
			this.menuMain.TabIndex = 0;
			// 
			// menuFile
			// 
			this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuFileNew,
				this.menuFileOpen,
				this.menuFileSave,
				this.menuFileImport,
				this.menuFileSeparator1,
				this.menuFileResetSettings,
				this.menuFileExit
			});
			this.menuFile.Name = "menuFile";
			this.menuFile.Size = new System.Drawing.Size(38, 20);
			this.menuFile.Text = "&File";
			// 
			// menuFileNew
			// 
			this.menuFileNew.Image = braletor.Properties.Resources.IconNew;
			this.menuFileNew.Name = "menuFileNew";
			this.menuFileNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.menuFileNew.Size = new System.Drawing.Size(202, 22);
			this.menuFileNew.Text = "&New";
			this.menuFileNew.Click += new System.EventHandler(this.menuFileNew_Click);
			// 
			// menuFileOpen
			// 
			this.menuFileOpen.Image = braletor.Properties.Resources.IconOpen;
			this.menuFileOpen.Name = "menuFileOpen";
			this.menuFileOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.menuFileOpen.Size = new System.Drawing.Size(202, 22);
			this.menuFileOpen.Text = "&Open";
			this.menuFileOpen.Click += new System.EventHandler(this.menuFileOpen_Click);
			// 
			// menuFileSave
			// 
			this.menuFileSave.Image = braletor.Properties.Resources.IconSave;
			this.menuFileSave.Name = "menuFileSave";
			this.menuFileSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.menuFileSave.Size = new System.Drawing.Size(202, 22);
			this.menuFileSave.Text = "&Save";
			this.menuFileSave.Click += new System.EventHandler(this.menuFileSave_Click);
			// 
			// menuFileImport
			// 
			this.menuFileImport.Name = "menuFileImport";
			this.menuFileImport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
			this.menuFileImport.Size = new System.Drawing.Size(202, 22);
			this.menuFileImport.Text = "Import Playlist...";
			this.menuFileImport.Click += new System.EventHandler(this.menuFileImport_Click);
			// 
			// menuFileSeparator1
			// 
			this.menuFileSeparator1.Name = "menuFileSeparator1";
			this.menuFileSeparator1.Size = new System.Drawing.Size(199, 6);
			// 
			// menuFileResetSettings
			// 
			this.menuFileResetSettings.Name = "menuFileResetSettings";
			this.menuFileResetSettings.Size = new System.Drawing.Size(202, 22);
			this.menuFileResetSettings.Text = "Reset Settings...";
			this.menuFileResetSettings.Click += new System.EventHandler(this.menuFileResetSettings_Click);
			// 
			// menuFileExit
			// 
			this.menuFileExit.Image = braletor.Properties.Resources.IconCross;
			this.menuFileExit.Name = "menuFileExit";
			this.menuFileExit.Size = new System.Drawing.Size(202, 22);
			this.menuFileExit.Text = "E&xit";
			this.menuFileExit.Click += new System.EventHandler(this.menuFileExit_Click);
			// 
			// menuItem
			// 
			this.menuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.menuItemAdd,
				this.menuItemDelete,
				this.menuItemDeleteAll,
				this.menuItemSeparator1,
				this.menuItemMoveUp,
				this.menuItemMoveDown,
				this.menuItemAutoSort,
				this.menuItemSeparator2,
				this.menuItemSelectAll,
				this.menuItemSelectNone
			});
			this.menuItem.Name = "menuItem";
			this.menuItem.Size = new System.Drawing.Size(46, 20);
			this.menuItem.Text = "&Item";
			// 
			// menuItemAdd
			// 
			this.menuItemAdd.Image = braletor.Properties.Resources.IconPlus;
			this.menuItemAdd.Name = "menuItemAdd";
			this.menuItemAdd.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.menuItemAdd.Size = new System.Drawing.Size(210, 22);
			this.menuItemAdd.Text = "&Add...";
			this.menuItemAdd.Click += new System.EventHandler(this.menuItemAdd_Click);
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Image = braletor.Properties.Resources.IconMinus;
			this.menuItemDelete.Name = "menuItemDelete";
			this.menuItemDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
			this.menuItemDelete.Size = new System.Drawing.Size(210, 22);
			this.menuItemDelete.Text = "&Delete";
			this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// menuItemDeleteAll
			// 
			this.menuItemDeleteAll.Image = braletor.Properties.Resources.IconDelete;
			this.menuItemDeleteAll.Name = "menuItemDeleteAll";
			this.menuItemDeleteAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete)));
			this.menuItemDeleteAll.Size = new System.Drawing.Size(210, 22);
			this.menuItemDeleteAll.Text = "Delete All";
			this.menuItemDeleteAll.Click += new System.EventHandler(this.menuItemDeleteAll_Click);
			// 
			// menuItemSeparator1
			// 
			this.menuItemSeparator1.Name = "menuItemSeparator1";
			this.menuItemSeparator1.Size = new System.Drawing.Size(207, 6);
			// 
			// menuItemMoveUp
			// 
			this.menuItemMoveUp.Image = braletor.Properties.Resources.IconArrowUp;
			this.menuItemMoveUp.Name = "menuItemMoveUp";
			this.menuItemMoveUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Up)));
			this.menuItemMoveUp.Size = new System.Drawing.Size(210, 22);
			this.menuItemMoveUp.Text = "Move Up";
			this.menuItemMoveUp.Click += new System.EventHandler(this.menuItemMoveUp_Click);
			// 
			// menuItemMoveDown
			// 
			this.menuItemMoveDown.Image = braletor.Properties.Resources.IconArrowDown;
			this.menuItemMoveDown.Name = "menuItemMoveDown";
			this.menuItemMoveDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Down)));
			this.menuItemMoveDown.Size = new System.Drawing.Size(210, 22);
			this.menuItemMoveDown.Text = "Move Down";
			this.menuItemMoveDown.Click += new System.EventHandler(this.menuItemMoveDown_Click);
			// 
			// menuItemAutoSort
			// 
			this.menuItemAutoSort.Image = braletor.Properties.Resources.IconSort;
			this.menuItemAutoSort.Name = "menuItemAutoSort";
			this.menuItemAutoSort.Size = new System.Drawing.Size(210, 22);
			this.menuItemAutoSort.Text = "Automatically Sort";
			this.menuItemAutoSort.Click += new System.EventHandler(this.menuItemAutoSort_Click);
			// 
			// menuItemSeparator2
			// 
			this.menuItemSeparator2.Name = "menuItemSeparator2";
			this.menuItemSeparator2.Size = new System.Drawing.Size(207, 6);
			// 
			// menuItemSelectAll
			// 
			this.menuItemSelectAll.Image = braletor.Properties.Resources.IconSelectAll;
			this.menuItemSelectAll.Name = "menuItemSelectAll";
			this.menuItemSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.menuItemSelectAll.Size = new System.Drawing.Size(210, 22);
			this.menuItemSelectAll.Text = "Select All";
			this.menuItemSelectAll.Click += new System.EventHandler(this.menuItemSelectAll_Click);
			// 
			// menuItemSelectNone
			// 
			this.menuItemSelectNone.Image = braletor.Properties.Resources.IconSelectNone;
			this.menuItemSelectNone.Name = "menuItemSelectNone";
			this.menuItemSelectNone.Size = new System.Drawing.Size(210, 22);
			this.menuItemSelectNone.Text = "Select None";
			this.menuItemSelectNone.Click += new System.EventHandler(this.menuItemSelectNone_Click);
			// 
			// toolbarMain
			// 
			this.toolbarMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolbarMainNew,
				this.toolbarMainOpen,
				this.toolbarMainSave,
				this.toolbarMainSeparator1,
				this.toolbarMainAdd,
				this.toolbarMainDelete,
				this.toolbarMainSeparator2,
				this.toolbarMainMoveUp,
				this.toolbarMainMoveDown,
				this.toolbarMainAutoSort,
				this.toolbarMainSeparator3,
				this.toolbarMainSelectAll,
				this.toolbarMainSelectNone,
				this.toolbarMainAbout
			});
			this.toolbarMain.Location = new System.Drawing.Point(0, 24);
			this.toolbarMain.Name = "toolbarMain";
			this.toolbarMain.Size = new System.Drawing.Size(464, 25);
			this.toolbarMain.Stretch = true;
			this.toolbarMain.TabIndex = 1;
			// 
			// toolbarMainNew
			// 
			this.toolbarMainNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainNew.Image = braletor.Properties.Resources.IconNew;
			this.toolbarMainNew.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainNew.Name = "toolbarMainNew";
			this.toolbarMainNew.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainNew.Text = "New";
			this.toolbarMainNew.Click += new System.EventHandler(this.toolbarMainNew_Click);
			// 
			// toolbarMainOpen
			// 
			this.toolbarMainOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainOpen.Image = braletor.Properties.Resources.IconOpen;
			this.toolbarMainOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainOpen.Name = "toolbarMainOpen";
			this.toolbarMainOpen.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainOpen.Text = "Open";
			this.toolbarMainOpen.Click += new System.EventHandler(this.toolbarMainOpen_Click);
			// 
			// toolbarMainSave
			// 
			this.toolbarMainSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainSave.Image = braletor.Properties.Resources.IconSave;
			this.toolbarMainSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainSave.Name = "toolbarMainSave";
			this.toolbarMainSave.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainSave.Text = "Save";
			this.toolbarMainSave.Click += new System.EventHandler(this.toolbarMainSave_Click);
			// 
			// toolbarMainSeparator1
			// 
			this.toolbarMainSeparator1.Name = "toolbarMainSeparator1";
			this.toolbarMainSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// toolbarMainAdd
			// 
			this.toolbarMainAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainAdd.Image = braletor.Properties.Resources.IconPlus;
			this.toolbarMainAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainAdd.Name = "toolbarMainAdd";
			this.toolbarMainAdd.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainAdd.Text = "Add Item...";
			this.toolbarMainAdd.Click += new System.EventHandler(this.toolbarMainAdd_Click);
			// 
			// toolbarMainDelete
			// 
			this.toolbarMainDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainDelete.Image = braletor.Properties.Resources.IconMinus;
			this.toolbarMainDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainDelete.Name = "toolbarMainDelete";
			this.toolbarMainDelete.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainDelete.Text = "Delete Item";
			this.toolbarMainDelete.Click += new System.EventHandler(this.toolbarMainDelete_Click);
			// 
			// toolbarMainSeparator2
			// 
			this.toolbarMainSeparator2.Name = "toolbarMainSeparator2";
			this.toolbarMainSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// toolbarMainMoveUp
			// 
			this.toolbarMainMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainMoveUp.Image = braletor.Properties.Resources.IconArrowUp;
			this.toolbarMainMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainMoveUp.Name = "toolbarMainMoveUp";
			this.toolbarMainMoveUp.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainMoveUp.Text = "Move Item Up";
			this.toolbarMainMoveUp.Click += new System.EventHandler(this.toolbarMainMoveUp_Click);
			// 
			// toolbarMainMoveDown
			// 
			this.toolbarMainMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainMoveDown.Image = braletor.Properties.Resources.IconArrowDown;
			this.toolbarMainMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainMoveDown.Name = "toolbarMainMoveDown";
			this.toolbarMainMoveDown.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainMoveDown.Text = "Move Item Down";
			this.toolbarMainMoveDown.Click += new System.EventHandler(this.toolbarMainMoveDown_Click);
			// 
			// toolbarMainAutoSort
			// 
			this.toolbarMainAutoSort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainAutoSort.Image = braletor.Properties.Resources.IconSort;
			this.toolbarMainAutoSort.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainAutoSort.Name = "toolbarMainAutoSort";
			this.toolbarMainAutoSort.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainAutoSort.Text = "Automatically Sort Items";
			this.toolbarMainAutoSort.Click += new System.EventHandler(this.toolbarMainAutoSort_Click);
			// 
			// toolbarMainSeparator3
			// 
			this.toolbarMainSeparator3.Name = "toolbarMainSeparator3";
			this.toolbarMainSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolbarMainSelectAll
			// 
			this.toolbarMainSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainSelectAll.Image = braletor.Properties.Resources.IconSelectAll;
			this.toolbarMainSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainSelectAll.Name = "toolbarMainSelectAll";
			this.toolbarMainSelectAll.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainSelectAll.Text = "Select All";
			this.toolbarMainSelectAll.Click += new System.EventHandler(this.toolbarMainSelectAll_Click);
			// 
			// toolbarMainSelectNone
			// 
			this.toolbarMainSelectNone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainSelectNone.Image = braletor.Properties.Resources.IconSelectNone;
			this.toolbarMainSelectNone.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainSelectNone.Name = "toolbarMainSelectNone";
			this.toolbarMainSelectNone.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainSelectNone.Text = "Select None";
			this.toolbarMainSelectNone.Click += new System.EventHandler(this.toolbarMainSelectNone_Click);
			// 
			// toolbarMainAbout
			// 
			this.toolbarMainAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolbarMainAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolbarMainAbout.Image = braletor.Properties.Resources.IconAbout;
			this.toolbarMainAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolbarMainAbout.Name = "toolbarMainAbout";
			this.toolbarMainAbout.Size = new System.Drawing.Size(23, 22);
			this.toolbarMainAbout.Text = "About...";
			this.toolbarMainAbout.Click += new System.EventHandler(this.toolbarMainAbout_Click);
			// 
			// listFiles
			// 
			this.listFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnFile,
				this.columnPath
			});
			this.listFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listFiles.HideSelection = false;
			this.listFiles.Location = new System.Drawing.Point(4, 52);
			this.listFiles.Name = "listFiles";
			this.listFiles.Size = new System.Drawing.Size(456, 345);
			this.listFiles.TabIndex = 2;
			this.listFiles.UseCompatibleStateImageBehavior = false;
			this.listFiles.View = System.Windows.Forms.View.Details;
			this.listFiles.SelectedIndexChanged += new System.EventHandler(this.listFiles_SelectedIndexChanged);
			// 
			// columnFile
			// 
			this.columnFile.Text = "File";
			this.columnFile.Width = 128;
			// 
			// columnPath
			// 
			this.columnPath.Text = "Path";
			this.columnPath.Width = 300;
			// 
			// statusMain
			// 
			this.statusMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
			this.statusMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.statusMainInfo,
				this.statusMainUnsavedChanges,
				this.statusMainFileCount
			});
			this.statusMain.Location = new System.Drawing.Point(0, 400);
			this.statusMain.Name = "statusMain";
			this.statusMain.Size = new System.Drawing.Size(464, 22);
			this.statusMain.TabIndex = 3;
			// 
			// statusMainInfo
			// 
			this.statusMainInfo.Image = braletor.Properties.Resources.IconTick;
			this.statusMainInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.statusMainInfo.Name = "statusMainInfo";
			this.statusMainInfo.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.statusMainInfo.Size = new System.Drawing.Size(233, 17);
			this.statusMainInfo.Spring = true;
			this.statusMainInfo.Text = "Ready";
			// 
			// statusMainUnsavedChanges
			// 
			this.statusMainUnsavedChanges.Image = braletor.Properties.Resources.IconWarning;
			this.statusMainUnsavedChanges.Name = "statusMainUnsavedChanges";
			this.statusMainUnsavedChanges.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.statusMainUnsavedChanges.Size = new System.Drawing.Size(124, 17);
			this.statusMainUnsavedChanges.Text = "Unsaved Changes";
			this.statusMainUnsavedChanges.Visible = false;
			// 
			// statusMainFileCount
			// 
			this.statusMainFileCount.Image = braletor.Properties.Resources.IconCopy;
			this.statusMainFileCount.Name = "statusMainFileCount";
			this.statusMainFileCount.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.statusMainFileCount.Size = new System.Drawing.Size(61, 17);
			this.statusMainFileCount.Text = "0 Files";

			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(464, 422);
			this.Controls.Add(this.statusMain);
			this.Controls.Add(this.listFiles);
			this.Controls.Add(this.toolbarMain);
			this.Controls.Add(this.menuMain);
			this.Location = new System.Drawing.Point(-1, -1);
			this.MainMenuStrip = this.menuMain;
			this.MinimumSize = new System.Drawing.Size(320, 240);
			this.Name = "FormMain";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_Closing);
			this.Resize += new System.EventHandler(this.FormMain_Resize);
			this.menuMain.ResumeLayout(false);
			this.menuMain.PerformLayout();
			this.toolbarMain.ResumeLayout(false);
			this.toolbarMain.PerformLayout();
			this.statusMain.ResumeLayout(false);
			this.statusMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		/// <summary>
		/// This only builds the controls; settings and the playlist are loaded later in
		/// FormMain_Load.
		/// </summary>
		public FormMain()
		{
			InitializeComponent();
		}
		
		// When the application loads...
		private void FormMain_Load(object sender, System.EventArgs e)
		{
			// Set the text for the title bar
			Text = ProductName;
			// Set the icon for the title bar
			Icon = braletor.Properties.Resources.IcoSCPE;
			// Load this application's settings
			LoadSettings();
			// Load the playlist file
			Open();
		}
		
		// When the form is resized...
		private void FormMain_Resize(object sender, System.EventArgs e)
		{
			// If the window is not minimized...
			if (WindowState != FormWindowState.Minimized)
			{
				// Offsets are taken from the outer window size. An 800×600 window gives a list of
				// 776×485 and a Path column 620 wide, next to the File column's fixed 128. This is
				// skipped while minimized, because Size then no longer reflects the normal window
				// and the results could go negative.
				listFiles.Width = (Size.Width - 24);
				listFiles.Height = (Size.Height - 115);
				columnPath.Width = (Size.Width - 180);
			}
		}
		
		// When the application is closing...
		private void FormMain_Closing(object sender, FormClosingEventArgs e)
		{
			// Show a prompt to save any unsaved changes to the file
			e.Cancel = !DiscardChanges();
			// If the program hasn't been cancelled...
			if (!e.Cancel)
			{
				// Save the application settings
				SaveSettings();
			}
		}
		
		// Read this application's settings from a file
		private void LoadSettings()
		{
			// Update the status
			UpdateStatus(braletor.Properties.Resources.IconWait, "Loading settings...");
			// Upgrade the settings once for this version, then load them
			if (braletor.Properties.Settings.Default.UpgradeRequired == true)
			{
				braletor.Properties.Settings.Default.Upgrade();
				braletor.Properties.Settings.Default.UpgradeRequired = false;
				braletor.Properties.Settings.Default.Save();
			}
			// Upgrade carries values stored by an earlier build of the application into the
			// current user settings, the first time this version starts. Reload then rereads the
			// stored values so the properties below see them.
			braletor.Properties.Settings.Default.Reload();
			// Set the position of the form to the last remembered position
			Left = braletor.Properties.Settings.Default.WindowPosX;
			Top = braletor.Properties.Settings.Default.WindowPosY;
			// Set the size of the form to the last remembered size
			Width = braletor.Properties.Settings.Default.WindowSizeW;
			// The size is applied before WindowState below, so a form that reopens maximized still
			// has the remembered normal size to return to.
			Height = braletor.Properties.Settings.Default.WindowSizeH;
			// Restore whether or not the form was maximized
			WindowState = braletor.Properties.Settings.Default.WindowState;
			// If the form isn't minimized...
			if (WindowState != FormWindowState.Minimized)
			{
				// Same offsets as FormMain_Resize; keep both places in step.
				listFiles.Width = (Size.Width - 24);
				listFiles.Height = (Size.Height - 115);
				columnPath.Width = (Size.Width - 180);
			}
			// If no position has been remembered yet, center it in the middle of the screen
			if (Left == -1 && Top == -1)
			{
				// Left and Top both at -1 are taken as "never saved". The form is centred on the
				// screen that holds it: on a 1920×1080 screen, a 480×360 window gets Left 720 and
				// Top 360. Width and Height are read after the remembered size has been applied.
				Left = Screen.GetBounds(this).Size.Width / 2 - Width / 2;
				Top = Screen.GetBounds(this).Size.Height / 2 - Height / 2;
			}
			// Update the status
			UpdateStatus();
		}
		
		// Write this application's settings to a file
		private void SaveSettings()
		{
			// Update the status
			UpdateStatus(braletor.Properties.Resources.IconWait, "Saving settings...");
			// If the window is neither minimized nor maximized...
			if (WindowState == FormWindowState.Normal)
			{
				// Remember the position of the form
				braletor.Properties.Settings.Default.WindowPosX = Left;
				// Bounds are stored only in the Normal state, so closing while maximized keeps the
				// last normal bounds rather than the maximized ones.
				braletor.Properties.Settings.Default.WindowPosY = Top;
				// Remember the size of the form
				braletor.Properties.Settings.Default.WindowSizeW = Width;
				braletor.Properties.Settings.Default.WindowSizeH = Height;
			}
			// Remember whether or not the form was maximized; a minimized form keeps the last state
			if (WindowState != FormWindowState.Minimized)
			{
				braletor.Properties.Settings.Default.WindowState = WindowState;
			}
			// Save writes all values to the user config, and LoadSettings reads them back on the
			// next start.
			braletor.Properties.Settings.Default.Save();
			// Update the status
			UpdateStatus();
		}
		
		// Update the form's status bar
		private void UpdateStatus()
		{
			UpdateStatus(braletor.Properties.Resources.IconTick, "Ready");
		}
		
		// Update the form's status bar with the given icon and message
		private void UpdateStatus(Image icon, string message)
		{
			statusMainInfo.Image = icon;
			// message must not be null, since it is trimmed before display.
			statusMainInfo.Text = message.Trim();
		}
		
		// Show a warning about discarding any unsaved changes to the file
		private bool DiscardChanges()
		{
			// Returns true when the caller may go on replacing the list or closing: there are no
			// pending changes, or the user chose Yes (after saving) or No. Only Cancel returns
			// false, and then everything stays as it was.
			bool bReturn = true;
			
			if (g_bChanges == true)
			{
				// Prompt the user whether or not to save the changes to the file
				DialogResult result = MessageBox.Show(g_szAskUnsavedChanges, "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch (result)
				{
					case DialogResult.Yes:
						// Save returns nothing, so the caller proceeds as soon as it has run.
						Save();
						bReturn = true;
						break;
					case DialogResult.No:
						bReturn = true;
						break;
					case DialogResult.Cancel:
						bReturn = false;
						break;
				}
			}
			return bReturn;
		}
		
		// Refresh the application's form
		private void RefreshForm()
		{
			// Update the status
			UpdateStatus(braletor.Properties.Resources.IconWait, "Refreshing interface...");
			// Enable or disable options when there are any unsaved changes
			if (g_bChanges == true)
			{
				// The leading "* " in the title and the status label both mirror g_bChanges, so
				// RefreshForm has to run after every change to the flag for them to match.
				Text = "* " + ProductName;
				statusMainUnsavedChanges.Visible = true;
			} else {
				Text = ProductName;
				statusMainUnsavedChanges.Visible = false;
			}
			// Enable or disable common actions
			// If there are no files...
			if (listFiles.Items.Count == 0)
			{
				// With an empty list every list-dependent command is disabled, while New, Open,
				// Import, Add and Auto Sort stay available.
				menuFileSave.Enabled = false;
				toolbarMainSave.Enabled = false;
				menuItemDelete.Enabled = false;
				menuItemDeleteAll.Enabled = false;
				toolbarMainDelete.Enabled = false;
				menuItemMoveUp.Enabled = false;
				menuItemMoveDown.Enabled = false;
				toolbarMainMoveUp.Enabled = false;
				toolbarMainMoveDown.Enabled = false;
				menuItemSelectAll.Enabled = false;
				menuItemSelectNone.Enabled = false;
				toolbarMainSelectAll.Enabled = false;
				toolbarMainSelectNone.Enabled = false;
			} else {
				// Activate all functions regarding any existing files
				menuFileSave.Enabled = true;
				toolbarMainSave.Enabled = true;
				menuItemDeleteAll.Enabled = true;
				menuItemSelectAll.Enabled = true;
				menuItemSelectNone.Enabled = true;
				toolbarMainSelectAll.Enabled = true;
				toolbarMainSelectNone.Enabled = true;
				// If none of the files are selected...
				if (listFiles.SelectedItems.Count == 0)
				{
					// Delete needs a selection, while Delete All only needs a non-empty list.
					menuItemDelete.Enabled = false;
					toolbarMainDelete.Enabled = false;
				} else {
					menuItemDelete.Enabled = true;
					toolbarMainDelete.Enabled = true;
				}
				// If it is enabled to automatically sort...
				if (listFiles.Sorting != System.Windows.Forms.SortOrder.None)
				{
					// While Sorting is set the ListView positions items itself, so manual moves
					// are disabled.
					menuItemAutoSort.Checked = true;
					toolbarMainAutoSort.Checked = true;
					// Show that manually moving items is impossible
					menuItemMoveUp.Enabled = false;
					menuItemMoveDown.Enabled = false;
					toolbarMainMoveUp.Enabled = false;
					toolbarMainMoveDown.Enabled = false;
				} else {
					menuItemAutoSort.Checked = false;
					toolbarMainAutoSort.Checked = false;
					// If none of the files are selected...
					if (listFiles.SelectedItems.Count == 0)
					{
						menuItemMoveUp.Enabled = false;
						menuItemMoveDown.Enabled = false;
						toolbarMainMoveUp.Enabled = false;
						toolbarMainMoveDown.Enabled = false;
					} else {
						// Enable manually moving the items
						menuItemMoveUp.Enabled = true;
						menuItemMoveDown.Enabled = true;
						toolbarMainMoveUp.Enabled = true;
						toolbarMainMoveDown.Enabled = true;
						
						// For each selected item...
						foreach (ListViewItem item in listFiles.SelectedItems)
						{
							// If the selected item is the first in the list...
							if (item.Index == 0)
							{
								// One selected item at the top disables Move Up for the whole
								// selection, and one at the bottom disables Move Down. With items
								// 0 and 3 selected, Move Up is off even though item 3 could move.
								menuItemMoveUp.Enabled = false;
								toolbarMainMoveUp.Enabled = false;
							}
							
							// If the selected item is the last in the list...
							if (item.Index == listFiles.Items.Count - 1)
							{
								menuItemMoveDown.Enabled = false;
								toolbarMainMoveDown.Enabled = false;
							}
						}
					}
				}
			}
			// Update the status
			UpdateStatus(braletor.Properties.Resources.IconWait, "Counting files...");
			// Update the file counter on the status bar
			int iCount = listFiles.Items.Count;
			// The singular is used only for exactly one: 0 Files, 1 File, 2 Files.
			if (iCount == 1)
			{
				statusMainFileCount.Text = iCount + " File";
			} else {
				statusMainFileCount.Text = iCount + " Files";
			}
			// Update the status
			UpdateStatus();
		}
		
		// Clear the current settings and discard any unsaved changes
		private void New()
		{
			// Cancel in the prompt leaves both the list and g_bChanges untouched.
			if (DiscardChanges())
			{
				// Update the status
				UpdateStatus(braletor.Properties.Resources.IconWait, "Clearing...");
				// Clear the list of files
				listFiles.Items.Clear();
				// There won't be any unsaved changes since there are no files to save
				g_bChanges = false;
				// Refresh the form
				RefreshForm();
			}
		}
		
		// Open the playlist file and load the list of files
		private void Open()
		{
			// Open also runs from FormMain_Load, while g_bChanges is still false, so no prompt
			// appears at startup. A missing playlist file is not an error: the list just ends up
			// empty and unchanged. Blank lines are skipped, and so are lines starting with "//" or
			// "#", unless they start with the MissingFileComment marker. The marker is tested
			// first so that a marker which itself begins with "#" or "//" is still read back.
			if (DiscardChanges())
			{
				// Update the status
				UpdateStatus(braletor.Properties.Resources.IconWait, "Clearing...");
				// Clear the list of files
				listFiles.Items.Clear();
				// Update the status
				UpdateStatus(braletor.Properties.Resources.IconWait, "Opening...");
				// Attempt to open the playlist in the root of the game
				string szPlaylist = g_szGamePath + '\\' + braletor.Properties.Settings.Default.OutputFile;
				// If the file exists...
				if (File.Exists(szPlaylist))
				{
					// Read all lines of the file
					foreach (string line in File.ReadAllLines(szPlaylist))
					{
						// If the line is not blank...
						if (line.Length != 0)
						{
							// If the line isn't a comment...
							if (line.StartsWith(braletor.Properties.Settings.Default.MissingFileComment) == true || (line.StartsWith("//") == false && line.StartsWith("#") == false))
							{
								// Create a line in the list of files
								ListViewItem item = new ListViewItem();
								// The File column shows the text after the last '\\' or '/', so
								// "C:\Music\a.ogg" shows as "a.ogg", and a line with neither
								// separator shows whole. For a marked line the Path column keeps
								// what follows the marker, which Save writes directly before the
								// path.
								string szFileName = line;
								// If the line contains a path...
								if (line.Contains(@"\") || line.Contains("/")) {
									// Get the name of the file
									szFileName = line.Substring(line.LastIndexOfAny(new char[] {'\\', '/'}) + 1);
								}
								// Set the text for the file column
								item.Text = szFileName;
								
								// If this file was missing...
								if (line.StartsWith(braletor.Properties.Settings.Default.MissingFileComment) == true)
								{
									// Add the full path to the subitem, omitting the warning symbol
									item.SubItems.Add(line.Substring(braletor.Properties.Settings.Default.MissingFileComment.Length));
								} else {
									// Add the full path to the subitem
									item.SubItems.Add(line);
								}
								// If the file doesn't exist...
								if (File.Exists(item.SubItems[1].Text) == false)
								{
									// Color the item to indicate the file can't be found
									item.ForeColor = Color.Maroon;
									// Maroon on Pink is the missing-file highlight, applied the
									// same way in SendPlaylist and AddItem. Save does its own
									// existence check when writing, so the colour itself is never
									// stored.
									item.BackColor = Color.Pink;
								}
								// Add the item to the list of files
								listFiles.Items.Add(item);
							}
						}
					}
				}
				// There won't be any unsaved changes since the playlist was just opened
				g_bChanges = false;
				// Refresh the form
				RefreshForm();
			}
		}
		
		// Save the list of files to the playlist file
		private void Save()
		{
			// Update the status
			UpdateStatus(braletor.Properties.Resources.IconWait, "Saving...");
			
			// Attempt to open the playlist in the root of the game
			string szPlaylist = g_szGamePath + '\\' + braletor.Properties.Settings.Default.OutputFile;
			// If the playlist file already exists...
			if (File.Exists(szPlaylist))
			{
				// Create a backup of the playlist file being replaced
				string szBackup = szPlaylist + ".bak";
				// If a previous playlist backup file exists...
				if (File.Exists(szBackup))
				{
					// Delete it
					File.Delete(szBackup);
				}
				// Copy the current playlist to the backup file
				File.Copy(szPlaylist, szBackup);
			}
				
			// Create the playlist file
			StreamWriter sw = File.CreateText(szPlaylist);
			
			// Read all items of the list
			foreach (ListViewItem item in listFiles.Items)
			{
				// Get the path of the audio file from the second column
				string szPath = item.SubItems[1].Text.Trim();
				// If the file doesn't exist at the specified path...
				if (File.Exists(szPath) == false)
				{
					// Mark the file as missing
					szPath = szPath.Insert(0, braletor.Properties.Settings.Default.MissingFileComment);
				}
				// Write the file path to the playlist
				sw.WriteLine(szPath);
			}
			// Close the playlist file
			sw.Close();
			// Say that the playlist was created successfully
			MessageBox.Show(g_szSaved, "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
			// The changes have been saved, so there are no more pending changes
			g_bChanges = false;
			// Refresh the form
			RefreshForm();
		}
		
		// Show the import form
		private void Import()
		{
			// The dialog is modal and owned by this form, so the main window is blocked until it
			// closes.
			FormImport myForm = new FormImport();
			myForm.ShowDialog(this);
			myForm.Dispose();
		}
		
		// Load the given playlist into the list of files
		public void SendPlaylist(string[] szFiles)
		{
			// Show a prompt to save any unsaved changes first; Cancel keeps the list as it is
			if (DiscardChanges() == false)
			{
				return;
			}
			// Update the status
			UpdateStatus(braletor.Properties.Resources.IconWait, "Clearing...");
			// Clear the list of files
			listFiles.Items.Clear();
			// Update the status
			UpdateStatus(braletor.Properties.Resources.IconWait, "Importing playlist...");
			
			// For each file in the list of files to load...
			foreach(string szPath in szFiles)
			{
				// Stop at the first empty entry
				if (szPath == null)
				{
					// A null entry ends the import, and every entry after it is ignored.
					// g_bChanges is set only once an entry has been added, so an import whose
					// first entry is null clears the list without marking it changed.
					break;
				}
				// Create a line in the list of files
				ListViewItem item = new ListViewItem();
				string szFileName = szPath;
				// If the line contains a path...
				if (szPath.Contains(@"\") || szPath.Contains("/"))
				{
					// Get the name of the file
					szFileName = szPath.Substring(szPath.LastIndexOfAny(new char[] {'\\', '/'}) + 1);
				}
				// Set the text for the file column
				item.Text = szFileName;
				// Add the full path to the subitem
				item.SubItems.Add(szPath);
				
				// If the file doesn't exist...
				if (File.Exists(szPath) == false)
				{
					// Color the item to indicate the file can't be found
					item.ForeColor = Color.Maroon;
					item.BackColor = Color.Pink;
				}
				// Add the item to the list of files
				listFiles.Items.Add(item);
				// There are unsaved changes now that the playlist was imported
				g_bChanges = true;
			}
			// Refresh the form
			RefreshForm();
		}
		
		// Close the application
		private void Exit()
		{
			Close();
		}
		
		// Add audio file(s) to the list
		private void AddItem()
		{
			// Get the file types to show
			string filter = braletor.Properties.Settings.Default.FileFilter.Replace(Environment.NewLine, "|");
			// The FileFilter setting holds one filter part per line, and each newline becomes '|'.
			// Lines must therefore alternate description and pattern: "Audio" and "*.ogg;*.mp3"
			// become "Audio|*.ogg;*.mp3". Only Environment.NewLine ("\r\n" on Windows) is
			// replaced, so lines split by a bare '\n' stay joined.
			OpenFileDialog myDialog = new OpenFileDialog();
			myDialog.CheckFileExists = true;
			myDialog.CheckPathExists = true;
			myDialog.Filter = filter;
			// The dialog starts in the user's Music folder, not the game folder.
			myDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
			myDialog.Multiselect = true;
			myDialog.SupportMultiDottedExtensions = true;
			myDialog.Title = "Add Item";
			myDialog.ValidateNames = true;

			// Show the open file dialog
			if (myDialog.ShowDialog(this) == DialogResult.OK)
			{
				// Update the status
				UpdateStatus(braletor.Properties.Resources.IconWait, "Adding...");
				
				// For each file selected...
				foreach(string curFile in myDialog.FileNames)
				{
					// Create a line in the list of files
					ListViewItem item = new ListViewItem();
					// Split at the last '\\' or '/', as Open and SendPlaylist do.
					string szFile = curFile.Substring(curFile.LastIndexOfAny(new char[] {'\\', '/'}) + 1);
					// Set the text for the file column
					item.Text = szFile;
					// Add the full path to the subitem
					item.SubItems.Add(curFile);
					
					// If the file doesn't exist...
					if (File.Exists(curFile) == false)
					{
						// Color the item to indicate the file can't be found
						item.ForeColor = Color.Maroon;
						item.BackColor = Color.Pink;
					}
				
					// Add the item to the list of files
					listFiles.Items.Add(item);
					// There are unsaved changes now that the selected items have been added
					g_bChanges = true;
				}
			}
			// Refresh the form
			RefreshForm();
		}
		
		// Delete audio file(s) from the list
		private void DeleteItem()
		{
			// If an item is selected...
			if (listFiles.SelectedItems.Count > 0)
			{
				// Update the status
				UpdateStatus(braletor.Properties.Resources.IconWait, "Deleting...");
				// For each currently selected audio file...
				foreach(ListViewItem item in listFiles.SelectedItems)
				{
					// Delete the item
					listFiles.Items.Remove(item);
				}
				// There are unsaved changes now that the selected items have been deleted
				g_bChanges = true;
				// Refresh the form
				RefreshForm();
			}
		}
		
		// Delete all audio files from the list
		private void DeleteAllItems()
		{
			// Prompt the user to confirm the deletion of all items in the list
			DialogResult result = MessageBox.Show(g_szAskRemoveAll, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// If the prompt was accepted...
			if (result == DialogResult.Yes)
			{
				// Update the status
				UpdateStatus(braletor.Properties.Resources.IconWait, "Clearing...");
				// Clear the list
				listFiles.Items.Clear();
				// There are unsaved changes now that all items have been deleted
				g_bChanges = true;
				// Refresh the form
				RefreshForm();
			}
		}
		
		// Move up the selected item(s) in the list
		private void MoveItemUp()
		{
			// If there is at least one item selected...
			if (listFiles.SelectedItems.Count > 0)
			{
				// For each selected item...
				foreach (ListViewItem item in listFiles.SelectedItems)
				{
					// Get the index of the item
					int i = item.Index;
					// If the index isn't already the first...
					if (i > 0)
					{
						// Delete the item without discarding it
						listFiles.Items.Remove(item);
						// Re-insert the item one higher than before
						listFiles.Items.Insert(i-1, item);
						// There are unsaved changes now that the selected items have been moved
						g_bChanges = true;
					}
				}
				// Refresh the form
				RefreshForm();
			}
		}
		
		// Move down the selected item(s) in the list
		private void MoveItemDown()
		{
			// If there is at least one item selected...
			if (listFiles.SelectedItems.Count > 0)
			{
				// For each selected item, from the bottom up so that neighbours don't swap back...
				foreach (ListViewItem item in listFiles.SelectedItems.Cast<ListViewItem>().Reverse())
				{
					// Get the index of the item
					int i = item.Index;
					// If the index isn't already the last...
					if (i < listFiles.Items.Count - 1)
					{
						// Delete the item without discarding it
						listFiles.Items.Remove(item);
						// Re-insert the item one lower than before
						listFiles.Items.Insert(i+1, item);
						// There are unsaved changes now that the selected items have been moved
						g_bChanges = true;
					}
				}
				// Refresh the form
				RefreshForm();
			}
		}
		
		// Automatically sort the items by file name in alphabetical order
		private void AutoSort()
		{
			// If auto sorting is currently disabled...
			if (listFiles.Sorting == System.Windows.Forms.SortOrder.None) {
				// Enable sorting in ascending order
				listFiles.Sorting = System.Windows.Forms.SortOrder.Ascending;
			} else {
				// Disable sorting
				listFiles.Sorting = System.Windows.Forms.SortOrder.None;
			}
			// If there is at least one file in the list...
			if (listFiles.Items.Count > 0)
			{
				// There are unsaved changes now (sorting will change the item order)
				g_bChanges = true;
			}
			// Refresh the form
			RefreshForm();
		}
		
		// Select all of the items
		private void SelectAllItems()
		{
			// If there are any items in the list...
			if (listFiles.Items.Count > 0)
			{
				for (int i = 0; i < listFiles.Items.Count; i++)
				{
					listFiles.SelectedIndices.Add(i);
				}
				// Refresh the form
				RefreshForm();
			}
		}
		
		// Do not select any of the items
		private void SelectNoItems()
		{
			// If there are any items in the list...
			if (listFiles.Items.Count > 0)
			{
				listFiles.SelectedIndices.Clear();
				// Refresh the form
				RefreshForm();
			}
		}
		
		// File > New...
		private void menuFileNew_Click(object sender, System.EventArgs e)
		{
			// Menu items and toolbar buttons call the same private methods, so behaviour belongs
			// there and not in these handlers.
			New();
		}
		
		// File > Open...
		private void menuFileOpen_Click(object sender, System.EventArgs e)
		{
			Open();
		}
		
		// File > Save
		private void menuFileSave_Click(object sender, System.EventArgs e)
		{
			Save();
		}
		
		// File > Import Playlist...
		private void menuFileImport_Click(object sender, System.EventArgs e)
		{
			Import();
		}
		
		// File > Reset Settings...
		private void menuFileResetSettings_Click(object sender, System.EventArgs e)
		{
			// Prompt the user to confirm the reset of this application's settings
			DialogResult result = MessageBox.Show(g_szAskResetSettings, "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// If the prompt was accepted...
			if (result == DialogResult.Yes)
			{
				// Reset all settings for this application
				braletor.Properties.Settings.Default.Reset();
				// Keep the defaults: an earlier version's values are not carried over again
				braletor.Properties.Settings.Default.UpgradeRequired = false;
				braletor.Properties.Settings.Default.Save();
				// Load the reset settings
				LoadSettings();
			}
		}
		
		// File > Exit
		private void menuFileExit_Click(object sender, System.EventArgs e)
		{
			Exit();
		}
		
		// Item > Add...
		private void menuItemAdd_Click(object sender, System.EventArgs e)
		{
			AddItem();
		}
		
		// Item > Delete
		private void menuItemDelete_Click(object sender, System.EventArgs e)
		{
			DeleteItem();
		}
		
		// Item > Delete All
		private void menuItemDeleteAll_Click(object sender, System.EventArgs e)
		{
			DeleteAllItems();
		}
		
		// Item > Move Up
		private void menuItemMoveUp_Click(object sender, System.EventArgs e)
		{
			MoveItemUp();
		}
		
		// Item > Move Down
		private void menuItemMoveDown_Click(object sender, System.EventArgs e)
		{
			MoveItemDown();
		}
		
		// Item > Automatically Sort
		private void menuItemAutoSort_Click(object sender, System.EventArgs e)
		{
			AutoSort();
		}
		
		// Item > Select All
		private void menuItemSelectAll_Click(object sender, System.EventArgs e)
		{
			SelectAllItems();
		}
		
		// Item > Select None
		private void menuItemSelectNone_Click(object sender, System.EventArgs e)
		{
			SelectNoItems();
		}
		
		// New File Tool Bar
		private void toolbarMainNew_Click(object sender, System.EventArgs e)
		{
			New();
		}
		
		// Open File Tool Bar
		private void toolbarMainOpen_Click(object sender, System.EventArgs e)
		{
			Open();
		}
		
		// Save File Tool Bar
		private void toolbarMainSave_Click(object sender, System.EventArgs e)
		{
			Save();
		}
		
		// Add Item(s) Tool Bar
		private void toolbarMainAdd_Click(object sender, System.EventArgs e)
		{
			AddItem();
		}
		
		// Delete Item(s) Tool Bar
		private void toolbarMainDelete_Click(object sender, System.EventArgs e)
		{
			DeleteItem();
		}
		
		// Move Item Up Tool Bar
		private void toolbarMainMoveUp_Click(object sender, System.EventArgs e)
		{
			MoveItemUp();
		}
		
		// Move Item Down Tool Bar
		private void toolbarMainMoveDown_Click(object sender, System.EventArgs e)
		{
			MoveItemDown();
		}
		
		// Automatically Sort Item(s) Tool Bar
		private void toolbarMainAutoSort_Click(object sender, System.EventArgs e)
		{
			AutoSort();
		}
		
		// Select All Items Tool Bar
		private void toolbarMainSelectAll_Click(object sender, System.EventArgs e)
		{
			SelectAllItems();
		}
		
		// Select No Items Tool Bar
		private void toolbarMainSelectNone_Click(object sender, System.EventArgs e)
		{
			SelectNoItems();
		}
		
		// About Tool Bar
		private void toolbarMainAbout_Click(object sender, System.EventArgs e)
		{
			FormAbout myForm = new FormAbout();
			myForm.ShowDialog(this);
		}
		
		// When the file selection has changed...
		private void listFiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Refresh the form
			RefreshForm();
		}
	}
}
