/*
 * Dialog for importing playlists: the user picks one playlist file, the dialog works out its kind
 * from its extension, and it lists the paths that a PlaylistParser returns. On load, the
 * PlaylistFilter setting is split into a table of named types with upper-cased extensions.
 * ParsePlaylist relies on that table, so the Load handler has to run before any file is selected.
 * Each row shows the file name, with the full path in a second column, and files that are missing
 * are tinted. OK passes every row's path to the owning FormMain and then closes.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace braletor
{
	public class FormImport : Form
	{
		const int MAX_PLAYLIST_FILES = 4096;
		const int MAX_PLAYLIST_TYPES = 16;
		const int MAX_PLAYLIST_EXTS = 4;
		/// <summary>
		/// ParsePlaylist replaces this array with the parser's result and treats the first null
		/// entry as the end of the list.
		/// </summary>
		private string[] szPlaylistFiles = new string[MAX_PLAYLIST_FILES];
		private PlaylistType[] oPlaylistTypes = new PlaylistType[MAX_PLAYLIST_TYPES];

		private static string g_szGamePath = Application.StartupPath;
		private const string g_szPlaylistNotFound = "Playlist file not found: ";
		private const string g_szPlaylistFormatCheckError = "Error checking playlist format: ";
		private const string g_szPlaylistParseError = "Error parsing playlist: ";
		private const string g_szPlaylistNoFilesFound = "No files found in playlist.";
		private const string g_szUnknownFileExtension = "Unknown file extension";

		public FormImport()
		{
			InitializeComponent();
		}

		private void FormImport_Load( object sender, EventArgs e )
		{
			// set the icon
			Icon = Properties.Resources.IcoSCPE;

			// create types
			int i;
			for ( i = 0; i < MAX_PLAYLIST_TYPES; i++ ) { oPlaylistTypes[i] = new PlaylistType(); }

			// grab file filter from settings, then split it by line; the first and last lines are skipped
			string szFilter = Properties.Settings.Default.PlaylistFilter.Replace( Environment.NewLine, "\n" );
			string[] szLines = szFilter.Split( '\n' );

			// split into type specific extensions
			int x = 0;
			foreach ( string szLine in szLines )
			{
				if ( x == 0 || x == szLines.Length - 1 ) { x++; continue; }

				string[] szParts = szLine.Split( '|' );
				oPlaylistTypes[x - 1].Name( szParts[0] );

				string[] szExts = szParts[1].Split( ';' );
				int j;
				for ( j = 0; j < szExts.Length; j++ )
				{
					// Extension j of a line goes into slot j. For example, "*.m3u" becomes "M3U",
					// which matches the upper-cased suffix computed in ParsePlaylist.
					oPlaylistTypes[x - 1].Extension( j, szExts[j].Substring( 2 ).ToUpper().Trim() );	// strip the beginning {*} and {.}
				}
				x++;
			}
		}

		private void ParsePlaylist( string szFile )
		{
			txtFile.Text = szFile;
			if ( !chkAppend.Checked ) { listFiles.Items.Clear(); }	// clear listFiles Items if not appending to current list

			// determine playlist type
			string szType = szFile.Substring( szFile.LastIndexOf( '.' ) + 1 ).ToUpper().Trim();

			// determine the type by checking the type extension against the file
			string szTmpType = "Unknown";
			// The scan stops at the first type with no name, which is the first slot the Load
			// handler did not fill. If more than one type lists the extension, the last match
			// wins. For example, "C:\a\list.m3u" yields "M3U".
			int i, x; for ( i = 0; i < MAX_PLAYLIST_TYPES; i++ )
			{
				if ( oPlaylistTypes[i].Name() == null ) { break; }
				for ( x = 0; x < MAX_PLAYLIST_EXTS; x++ )
				{
					if ( szType == oPlaylistTypes[i].Extension( x ) ) { szTmpType = oPlaylistTypes[i].Name(); }
				}
			}
			txtType.Text = szTmpType;
			if ( szTmpType == "Unknown" )
			{
				MessageBox.Show( g_szPlaylistFormatCheckError + g_szUnknownFileExtension, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}
			
			// parse out the files
			PlaylistParser p = new PlaylistParser();
			// The parser receives the upper-cased extension, not the type name.
			szPlaylistFiles = p.Parse( szType, szFile );

			// calculate total number of files
			int numFiles = 0, j;
			// numFiles is the index of the first null, so any entries after a null are ignored.
			for ( j = 0; j < szPlaylistFiles.Length; j++ ) { if ( szPlaylistFiles[j] == null ) { numFiles = j; break; } }
			if ( numFiles == 0 )
			{
				MessageBox.Show( g_szPlaylistNoFilesFound, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning );

				// Rows kept from an earlier append stay in the list, but OK remains disabled until
				// another playlist parses with entries.
				groupFiles.Enabled = false;
				groupFiles.Text = "Items";
				cmdOK.Enabled = false;
				return;
			}

			// add them to listView
			foreach ( string szPath in szPlaylistFiles )
			{
				if ( szPath == null ) { break; }
				ListViewItem lvi = new ListViewItem();

				string szNameTemp = szPath;
				// For example, "C:\Music\a.mp3" is shown as "a.mp3". A path with no separator is
				// shown whole.
				if ( szPath.Contains( '\\' ) || szPath.Contains( '/' ) ) { szNameTemp = szPath.Substring( szPath.LastIndexOfAny( new char[2] { '\\', '/' } ) + 1 ); }
				lvi.Text = szNameTemp;
				// cmdOK_Click reads this second column back as the path to send.
				lvi.SubItems.Add( szPath );

				// if file doesn't exist, mark it as red / indicate it's missing to user
				if ( !System.IO.File.Exists( szPath ) )
				{
					lvi.ForeColor = Color.Maroon;
					lvi.BackColor = Color.Pink;
				}

				listFiles.Items.Add( lvi );
			}

			// enable the items group
			groupFiles.Enabled = true;
			// The count includes rows kept from earlier appended playlists.
			groupFiles.Text = "Items (" + listFiles.Items.Count.ToString() + ")";

			// enable ok button
			cmdOK.Enabled = true;
		}

		private void cmdSelect_Click( object sender, EventArgs e )
		{
			// obtain filter from PlaylistFilter, format it to be compatible as an OpenFileDialog filter.
			string szFilter = Properties.Settings.Default.PlaylistFilter.Replace( Environment.NewLine, "|" );

			OpenFileDialog f = new OpenFileDialog();
			f.CheckFileExists = true;
			f.CheckPathExists = true;
			f.Filter = szFilter;
			f.InitialDirectory = Environment.GetFolderPath( Environment.SpecialFolder.MyMusic );
			f.Multiselect = false;
			f.SupportMultiDottedExtensions = true;
			f.Title = "Open Playlist";
			f.ValidateNames = true;
			if ( f.ShowDialog( this ) == DialogResult.OK )
			{
				string szFile = f.FileName;
				if ( System.IO.File.Exists( szFile ) ) { ParsePlaylist( szFile ); }
				else { MessageBox.Show( g_szPlaylistNotFound + szFile, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error ); }
			}
		}

		private void cmdOK_Click( object sender, EventArgs e )
		{
			// send every listed row, which holds the earlier playlists too when appending
			( (FormMain)Owner ).SendPlaylist( listFiles.Items.Cast<ListViewItem>().Select( i => i.SubItems[1].Text ).ToArray() );
			this.Close();
		}

		private void cmdCancel_Click( object sender, EventArgs e )
		{
			this.Close();
		}

		private IContainer components = null;
		private GroupBox groupPlaylist;
		private GroupBox groupFiles;
		private Button cmdOK;
		private Button cmdCancel;
		private TextBox txtType;
		private Label lblFile;
		private TextBox txtFile;
		private Button cmdSelect;
		private Label lblType;
		private ListView listFiles;
		private ColumnHeader columnFile;
		private ColumnHeader columnPath;
		private CheckBox chkAppend;
		private ToolTip toolTip;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The items group and OK start disabled, and only a ParsePlaylist call that finds entries
		/// enables them. Cancel doubles as the CancelButton, so pressing Escape closes the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.groupPlaylist = new GroupBox();
			this.chkAppend = new CheckBox();
			this.lblType = new Label();
			this.txtType = new TextBox();
			this.lblFile = new Label();
			this.txtFile = new TextBox();
			this.cmdSelect = new Button();
			this.groupFiles = new GroupBox();
			this.listFiles = new ListView();
			this.columnFile = new ColumnHeader();
			this.columnPath = new ColumnHeader();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.toolTip = new ToolTip( this.components );
			this.groupPlaylist.SuspendLayout();
			this.groupFiles.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupPlaylist
			// 
			this.groupPlaylist.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupPlaylist.Controls.Add( this.chkAppend );
			this.groupPlaylist.Controls.Add( this.lblType );
			this.groupPlaylist.Controls.Add( this.txtType );
			this.groupPlaylist.Controls.Add( this.lblFile );
			this.groupPlaylist.Controls.Add( this.txtFile );
			this.groupPlaylist.Controls.Add( this.cmdSelect );
			this.groupPlaylist.Location = new Point( 12, 12 );
			this.groupPlaylist.Name = "groupPlaylist";
			this.groupPlaylist.Size = new Size( 590, 66 );
			this.groupPlaylist.TabIndex = 0;
			this.groupPlaylist.TabStop = false;
			this.groupPlaylist.Text = "Playlist";
			// 
			// chkAppend
			// 
			this.chkAppend.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.chkAppend.AutoSize = true;
			this.chkAppend.Location = new Point( 509, 43 );
			this.chkAppend.Name = "chkAppend";
			this.chkAppend.Size = new Size( 69, 17 );
			this.chkAppend.TabIndex = 1;
			this.chkAppend.Text = "&Append?";
			this.toolTip.SetToolTip( this.chkAppend, "Enable this option if you want to import multiple playlists.\r\nTo import multiple playlists simply continue to select another playlist after the last one." );
			this.chkAppend.UseVisualStyleBackColor = true;
			// 
			// lblType
			// 
			this.lblType.Location = new Point( 6, 38 );
			this.lblType.Name = "lblType";
			this.lblType.Size = new Size( 37, 13 );
			this.lblType.TabIndex = 4;
			this.lblType.Text = "Type";
			// 
			// txtType
			// 
			this.txtType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtType.BorderStyle = BorderStyle.None;
			this.txtType.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtType.Location = new Point( 49, 38 );
			this.txtType.Name = "txtType";
			this.txtType.ReadOnly = true;
			this.txtType.Size = new Size( 454, 13 );
			this.txtType.TabIndex = 5;
			// 
			// lblFile
			// 
			this.lblFile.Location = new Point( 6, 19 );
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new Size( 37, 13 );
			this.lblFile.TabIndex = 2;
			this.lblFile.Text = "File";
			// 
			// txtFile
			// 
			this.txtFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtFile.BorderStyle = BorderStyle.None;
			this.txtFile.Font = new Font( "Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.txtFile.Location = new Point( 49, 19 );
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.txtFile.Size = new Size( 454, 13 );
			this.txtFile.TabIndex = 3;
			// 
			// cmdSelect
			// 
			this.cmdSelect.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.cmdSelect.Image = Properties.Resources.IconCopy;
			this.cmdSelect.ImageAlign = ContentAlignment.MiddleRight;
			this.cmdSelect.Location = new Point( 509, 14 );
			this.cmdSelect.Name = "cmdSelect";
			this.cmdSelect.Size = new Size( 75, 23 );
			this.cmdSelect.TabIndex = 0;
			this.cmdSelect.Text = "&Select...";
			this.cmdSelect.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.cmdSelect.UseVisualStyleBackColor = true;
			this.cmdSelect.Click += new EventHandler( this.cmdSelect_Click );
			// 
			// groupFiles
			// 
			this.groupFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupFiles.Controls.Add( this.listFiles );
			this.groupFiles.Enabled = false;
			this.groupFiles.Location = new Point( 12, 84 );
			this.groupFiles.Name = "groupFiles";
			this.groupFiles.Size = new Size( 590, 307 );
			this.groupFiles.TabIndex = 1;
			this.groupFiles.TabStop = false;
			this.groupFiles.Text = "Items";
			// 
			// listFiles
			// 
			this.listFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.listFiles.Columns.AddRange( new ColumnHeader[] {
				this.columnFile,
				this.columnPath } );
			this.listFiles.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listFiles.HideSelection = false;
			this.listFiles.Location = new Point( 6, 19 );
			this.listFiles.Name = "listFiles";
			this.listFiles.Size = new Size( 578, 282 );
			this.listFiles.TabIndex = 0;
			this.listFiles.UseCompatibleStateImageBehavior = false;
			this.listFiles.View = View.Details;
			// 
			// columnFile
			// 
			this.columnFile.Text = "File";
			this.columnFile.Width = 128;
			// 
			// columnPath
			// 
			this.columnPath.Text = "Path";
			this.columnPath.Width = 420;
			// 
			// cmdOK
			// 
			this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdOK.Enabled = false;
			this.cmdOK.Image = Properties.Resources.IconTick;
			this.cmdOK.ImageAlign = ContentAlignment.MiddleRight;
			this.cmdOK.Location = new Point( 446, 397 );
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new Size( 75, 23 );
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "&OK";
			this.cmdOK.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new EventHandler( this.cmdOK_Click );
			// 
			// cmdCancel
			// 
			this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Image = Properties.Resources.IconCross;
			this.cmdCancel.ImageAlign = ContentAlignment.MiddleRight;
			this.cmdCancel.Location = new Point( 527, 397 );
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new Size( 75, 23 );
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new EventHandler( this.cmdCancel_Click );
			// 
			// toolTip
			// 
			this.toolTip.AutoPopDelay = 5000;
			this.toolTip.InitialDelay = 500;
			this.toolTip.IsBalloon = true;
			this.toolTip.ReshowDelay = 10;
			this.toolTip.ShowAlways = true;
			this.toolTip.ToolTipIcon = ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "Information";
			// 
			// FormImport
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleDimensions = new SizeF( 6F, 13F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new Size( 614, 432 );
			this.Controls.Add( this.cmdCancel );
			this.Controls.Add( this.cmdOK );
			this.Controls.Add( this.groupFiles );
			this.Controls.Add( this.groupPlaylist );
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImport";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import Playlist";
			this.Load += new EventHandler( this.FormImport_Load );
			this.groupPlaylist.ResumeLayout( false );
			this.groupPlaylist.PerformLayout();
			this.groupFiles.ResumeLayout( false );
			this.ResumeLayout( false );
		}
	}
}
