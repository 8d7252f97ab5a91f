/*
 * Drives the main playlist window through its menus and dialogs, and checks the rows it lists, the
 * status bar, which commands are enabled and the title bar. Each test builds a fresh folder
 * holding here.ogg and a playlist.txt, then starts the form from that folder, so the form reads
 * and writes that playlist.txt. Ui.Answer runs an action and handles the dialogs it opens with the
 * given steps, in turn, returning what each dialog showed. A leading "* " in the title marks
 * unsaved changes, and a plain product name marks a list that matches the file.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace braletor.Tests
{
	public class FormMainTests
	{
		/// <summary>
		/// The tests take this path to be absent, so its row is always flagged as missing.
		/// </summary>
		const string Gone = "/tmp/none/gone.ogg";

		// A new folder with an existing file here.ogg and a playlist.txt holding these lines
		static string Folder(params string[] szLines)
		{
			string szDir = Ui.NewFolder();
			File.WriteAllText(Path.Combine(szDir, "here.ogg"), "");
			// Each "$" becomes the new folder, so a line can name here.ogg, which exists, by its
			// full path.
			File.WriteAllLines(Path.Combine(szDir, "playlist.txt"), szLines.Select(l => l.Replace("$", szDir)));
			return szDir;
		}

		static bool Missing(ListViewItem item)
		{
			// A missing file's row is drawn maroon on pink, and a found file's row is not.
			return item.ForeColor == Color.Maroon && item.BackColor == Color.Pink;
		}

		static string Status(Form form, string szLabel)
		{
			return Ui.Get<ToolStripStatusLabel>(form, szLabel).Text;
		}

		static bool Enabled(Form form, string szItem)
		{
			return Ui.Get<ToolStripItem>(form, szItem).Enabled;
		}

		[Fact]
		public void SendPlaylistListsEachPathAndMarksTheMissingOne()
		{
			string szDir = Folder();
			string szHere = Path.Combine(szDir, "here.ogg");
			using (FormMain form = Ui.Start(szDir))
			{
				form.SendPlaylist(new string[] { szHere, Gone });

				// Each row reads as file name, then full path, joined by "|", and rows keep the
				// order they were sent in.
				Assert.Equal(new[] { "here.ogg|" + szHere, "gone.ogg|" + Gone }, Ui.Rows(form));
				Assert.False(Missing(Ui.List(form).Items[0]));
				Assert.True(Missing(Ui.List(form).Items[1]));
				Assert.Equal("2 Files", Status(form, "statusMainFileCount"));
				Assert.StartsWith("* ", form.Text);
			}
		}

		[Fact]
		public void StartReadsThePlaylistBesideTheProgram()
		{
			// The comment lines and the blank line give no rows, but a "# MISSING " line is still
			// listed, as a missing file.
			string szDir = Folder("$/here.ogg", "# MISSING " + Gone, "// comment", "#comment", "");
			using (FormMain form = Ui.Start(szDir))
			{
				Assert.Equal(new[] { "here.ogg|" + szDir + "/here.ogg", "gone.ogg|" + Gone }, Ui.Rows(form));
				Assert.False(Missing(Ui.List(form).Items[0]));
				Assert.True(Missing(Ui.List(form).Items[1]));
				Assert.Equal("2 Files", Status(form, "statusMainFileCount"));
				// A freshly read list counts as saved, so the title carries no "* ".
				Assert.Equal(form.ProductName, form.Text);
				Assert.Equal("Ready", Status(form, "statusMainInfo"));
			}
		}

		[Fact]
		public void NewAsksAboutUnsavedChanges()
		{
			string szDir = Folder();
			using (FormMain form = Ui.Start(szDir))
			{
				form.SendPlaylist(new string[] { Gone });
				// Cancel stops the clear and keeps the one unsaved row.
				Ui.Answer(() => Ui.Click(form, "menuFileNew"), Ui.Press("Cancel"));
				Assert.Single(Ui.Rows(form));

				Ui.Answer(() => Ui.Click(form, "menuFileNew"), Ui.Press("No"));
				Assert.Empty(Ui.Rows(form));
				Assert.Equal(form.ProductName, form.Text);
				// No drops the changes without writing the playlist, so no .bak appears.
				Assert.False(File.Exists(Path.Combine(szDir, "playlist.txt.bak")));

				// Yes saves the list first, then clears it
				form.SendPlaylist(new string[] { Gone });
				var seen = Ui.Answer(() => Ui.Click(form, "menuFileNew"), Ui.Press("Yes"), Ui.Press("OK"));
				Assert.Equal(new[] { "Do you want to save your changes first?", "File saved successfully." }, seen);
				// A missing file is saved behind the "# MISSING " prefix, the same form that
				// loading reads back.
				Assert.Equal(new[] { "# MISSING " + Gone }, File.ReadAllLines(Path.Combine(szDir, "playlist.txt")));
				Assert.Empty(Ui.Rows(form));
			}
		}

		[Fact]
		public void OpenReloadsThePlaylist()
		{
			string szDir = Folder("$/here.ogg");
			using (FormMain form = Ui.Start(szDir))
			{
				form.SendPlaylist(new string[] { Gone });
				// No discards the sent row, and playlist.txt is read again.
				Ui.Answer(() => Ui.Click(form, "menuFileOpen"), Ui.Press("No"));

				Assert.Equal(new[] { "here.ogg|" + szDir + "/here.ogg" }, Ui.Rows(form));
				Assert.Equal("1 File", Status(form, "statusMainFileCount"));
				Assert.Equal(form.ProductName, form.Text);
			}
		}

		[Fact]
		public void SaveWritesEachPathAndKeepsABackup()
		{
			string szDir = Folder("$/here.ogg", "# MISSING " + Gone, "// comment");
			string szPlaylist = Path.Combine(szDir, "playlist.txt");
			string[] szBefore = File.ReadAllLines(szPlaylist);
			using (FormMain form = Ui.Start(szDir))
			{
				// Auto sort comes first, so the saved order follows file names: gone.ogg before
				// here.ogg.
				Ui.Click(form, "menuItemAutoSort");
				var seen = Ui.Answer(() => Ui.Click(form, "menuFileSave"), Ui.Press("OK"));

				Assert.Equal(new[] { "File saved successfully." }, seen);
				Assert.Equal(new[] { "# MISSING " + Gone, szDir + "/here.ogg" }, File.ReadAllLines(szPlaylist));
				// The .bak keeps the playlist as it was before this save, comment line included.
				Assert.Equal(szBefore, File.ReadAllLines(szPlaylist + ".bak"));
				Assert.Equal(form.ProductName, form.Text);
			}
		}

		[Fact]
		public void ResetSettingsRestoresTheDefaultSize()
		{
			using (FormMain form = Ui.Start(Folder()))
			{
				form.Size = new Size(640, 500);
				Ui.Answer(() => Ui.Click(form, "menuFileResetSettings"), Ui.Press("Yes"));

				// 480 by 460 is the default size; on a screen 1920 wide the left edge comes to
				// 1920 / 2 - 240 = 720.
				Assert.Equal(new Size(480, 460), form.Size);
				// No remembered place: the window is centred on its screen
				Assert.Equal(Screen.GetBounds(form).Width / 2 - 240, form.Left);
			}
		}

		[Fact]
		public void ClosingAsksAboutChangesAndRemembersThePlace()
		{
			string szDir = Folder();
			// No using block here, because Exit disposes the form.
			FormMain form = Ui.Start(szDir);
			form.SendPlaylist(new string[] { Gone });
			Ui.Answer(() => Ui.Click(form, "menuFileExit"), Ui.Press("Cancel"));
			Assert.False(form.IsDisposed);

			form.Bounds = new Rectangle(30, 40, 520, 410);
			// No closes without saving, and the bounds set just before are what the next start
			// restores.
			Ui.Answer(() => Ui.Click(form, "menuFileExit"), Ui.Press("No"));
			Assert.True(form.IsDisposed);

			using (FormMain next = Ui.Start(szDir))
			{
				Assert.Equal(new Rectangle(30, 40, 520, 410), next.Bounds);
			}
		}

		[Fact]
		public void AddListsTheChosenFiles()
		{
			string szDir = Folder();
			File.WriteAllText(Path.Combine(szDir, "a.ogg"), "");
			using (FormMain form = Ui.Start(szDir))
			{
				// The file dialog is answered with both paths, and they are listed in that order.
				Ui.Answer(() => Ui.Click(form, "menuItemAdd"), Ui.Choose(szDir + "/a.ogg", szDir + "/here.ogg"));

				Assert.Equal(new[] { "a.ogg|" + szDir + "/a.ogg", "here.ogg|" + szDir + "/here.ogg" }, Ui.Rows(form));
				Assert.False(Missing(Ui.List(form).Items[0]));
				Assert.StartsWith("* ", form.Text);
			}
		}

		[Fact]
		public void DeleteRemovesTheSelectedRowsAndDeleteAllEverything()
		{
			using (FormMain form = Ui.Start(Folder("/m/a.ogg", "/m/b.ogg", "/m/c.ogg")))
			{
				// Delete stays disabled until some row is selected.
				Assert.False(Enabled(form, "menuItemDelete"));
				Ui.List(form).Items[0].Selected = true;
				Ui.List(form).Items[2].Selected = true;
				// Rows 0 and 2 go at once, leaving only b.
				Ui.Click(form, "menuItemDelete");
				Assert.Equal(new[] { "b.ogg|/m/b.ogg" }, Ui.Rows(form));
				Assert.StartsWith("* ", form.Text);

				Ui.Answer(() => Ui.Click(form, "menuItemDeleteAll"), Ui.Press("Yes"));
				Assert.Empty(Ui.Rows(form));
				Assert.Equal("0 Files", Status(form, "statusMainFileCount"));
				// Once the list is empty, Delete All and Save are both disabled.
				Assert.False(Enabled(form, "menuItemDeleteAll"));
				Assert.False(Enabled(form, "menuFileSave"));
			}
		}

		[Fact]
		public void MoveUpAndDownMoveTheSelectedRow()
		{
			using (FormMain form = Ui.Start(Folder("/m/a.ogg", "/m/b.ogg", "/m/c.ogg")))
			{
				Ui.List(form).Items[1].Selected = true;
				// b moves from index 1 to 0, and at the top Move Up is disabled.
				Ui.Click(form, "menuItemMoveUp");
				Assert.Equal(new[] { "b.ogg", "a.ogg", "c.ogg" }, Ui.Rows(form).Select(r => r.Split('|')[0]));
				Assert.False(Enabled(form, "menuItemMoveUp"));
				Assert.True(Enabled(form, "menuItemMoveDown"));

				Ui.Click(form, "menuItemMoveDown");
				// b, still selected, moves from index 0 to 1 and then to 2, where Move Down is
				// disabled.
				Ui.Click(form, "menuItemMoveDown");
				Assert.Equal(new[] { "a.ogg", "c.ogg", "b.ogg" }, Ui.Rows(form).Select(r => r.Split('|')[0]));
				Assert.True(Enabled(form, "menuItemMoveUp"));
				Assert.False(Enabled(form, "menuItemMoveDown"));
				Assert.StartsWith("* ", form.Text);

				// Two neighbours move down together
				Ui.Click(form, "menuItemSelectNone");
				Ui.List(form).Items[0].Selected = true;
				Ui.List(form).Items[1].Selected = true;
				// a and c, at indexes 0 and 1, move down as a block, and b moves above them.
				Ui.Click(form, "menuItemMoveDown");
				Assert.Equal(new[] { "b.ogg", "a.ogg", "c.ogg" }, Ui.Rows(form).Select(r => r.Split('|')[0]));
			}
		}

		[Fact]
		public void AutoSortSortsByFileNameUntilTurnedOff()
		{
			using (FormMain form = Ui.Start(Folder("/m/c.ogg", "/z/a.ogg", "/a/b.ogg")))
			{
				Ui.List(form).Items[1].Selected = true;
				Ui.Click(form, "menuItemAutoSort");

				// Sorting is by file name alone, so /z/a.ogg comes before /a/b.ogg.
				Assert.Equal(new[] { "a.ogg|/z/a.ogg", "b.ogg|/a/b.ogg", "c.ogg|/m/c.ogg" }, Ui.Rows(form));
				Assert.True(Ui.Get<ToolStripMenuItem>(form, "menuItemAutoSort").Checked);
				// While auto sort is on, moving is disabled even with a row selected.
				Assert.False(Enabled(form, "menuItemMoveUp"));
				Assert.False(Enabled(form, "menuItemMoveDown"));
				Assert.StartsWith("* ", form.Text);

				Ui.Click(form, "menuItemAutoSort");
				Assert.False(Ui.Get<ToolStripMenuItem>(form, "menuItemAutoSort").Checked);
				Assert.True(Enabled(form, "menuItemMoveDown"));
			}
		}

		[Fact]
		public void SelectAllAndSelectNone()
		{
			using (FormMain form = Ui.Start(Folder("/m/a.ogg", "/m/b.ogg")))
			{
				Ui.Click(form, "menuItemSelectAll");
				Assert.Equal(2, Ui.List(form).SelectedItems.Count);
				Assert.True(Enabled(form, "menuItemDelete"));

				Ui.Click(form, "menuItemSelectNone");
				Assert.Empty(Ui.List(form).SelectedItems);
				Assert.False(Enabled(form, "menuItemDelete"));
			}
		}

		[Fact]
		public void AboutShowsTheProductVersionAndCompany()
		{
			using (FormMain form = Ui.Start(Folder()))
			{
				string[] szLabels = null;
				Ui.Answer(() => Ui.Click(form, "toolbarMainAbout"), about =>
				{
					// The three labels are read before the About box is closed, so that Answer can
					// go on.
					szLabels = new[] { "lblTitle", "lblVersion", "lblAuthor" }.Select(l => Ui.Get<Label>(about, l).Text).ToArray();
					about.Close();
				});

				Assert.Equal(new[] { form.ProductName, "Version " + form.ProductVersion, "By " + form.CompanyName }, szLabels);
				Assert.Equal("Braletor Playlist Editor", form.ProductName);
			}
		}
	}
}
