/*
 * Checks the playlist import, both through the main window's Import dialog and by calling
 * PlaylistParser directly, for each supported format. Pick stands in for the file dialog: it sets
 * the append box and hands each file to the dialog's ParsePlaylist. Parse gives an array whose
 * paths are followed by null, so the tests compare the first few entries. Bad or empty playlists
 * lead to message boxes, which Ui.Answer presses through.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace braletor.Tests
{
	public class ImportTests
	{
		// Write a playlist into a new folder and return its path
		static string Playlist(string szName, string szText)
		{
			// Each playlist gets its own folder, so relative entries resolve against a known
			// directory.
			string szFile = Path.Combine(Ui.NewFolder(), szName);
			File.WriteAllText(szFile, szText);
			return szFile;
		}

		// A step for the Import Playlist dialog: each file handed on as if chosen with Select...
		static Action<Form> Pick(bool bAppend, params string[] szFiles)
		{
			return dialog =>
			{
				Ui.Get<CheckBox>(dialog, "chkAppend").Checked = bAppend;
				foreach (string szFile in szFiles) { Ui.Call(dialog, "ParsePlaylist", szFile); }
			};
		}

		[Fact]
		public void ImportPutsTheChosenPlaylistIntoTheMainList()
		{
			// The #EXTM3U and #EXTINF lines give no entry; the relative b.ogg is resolved against
			// the playlist's folder.
			string szM3u = Playlist("a.m3u", "#EXTM3U\r\n#EXTINF:1,A\r\n/music/a.ogg\r\nb.ogg\r\n");
			using (FormMain form = Ui.Start(Ui.NewFolder()))
			{
				var seen = Ui.Answer(() => Ui.Click(form, "menuFileImport"), d => { Pick(false, szM3u)(d); Ui.Press("OK")(d); });

				Assert.Equal(new[] { "Import Playlist" }, seen);
				string szFolder = Path.GetDirectoryName(szM3u) + "/";
				Assert.Equal(new[] { "a.ogg|/music/a.ogg", "b.ogg|" + szFolder + "b.ogg" }, Ui.Rows(form));
				Assert.StartsWith("* ", form.Text);

				// The imported list is not saved, so the next import asks first, and Cancel keeps it
				string szOther = Playlist("c.m3u", "/music/c.ogg\n");
				// The Import dialog comes first, and then the question about saving; Cancel there
				// keeps the earlier import.
				seen = Ui.Answer(() => Ui.Click(form, "menuFileImport"), d => { Pick(false, szOther)(d); Ui.Press("OK")(d); }, Ui.Press("Cancel"));
				Assert.Equal(new[] { "Import Playlist", "Do you want to save your changes first?" }, seen);
				Assert.Equal(new[] { "a.ogg|/music/a.ogg", "b.ogg|" + szFolder + "b.ogg" }, Ui.Rows(form));
			}
		}

		[Fact]
		public void ImportWithAppendSendsEveryListedPlaylist()
		{
			string szM3u = Playlist("a.m3u", "/music/a1.ogg\n/music/a2.ogg\n");
			string szPls = Playlist("b.pls", "[playlist]\nFile1=/music/b1.ogg\nTitle1=B1\nFile2=/music/b2.ogg\nNumberOfEntries=2\n");
			using (FormMain form = Ui.Start(Ui.NewFolder()))
			{
				string szItems = null;
				Ui.Answer(() => Ui.Click(form, "menuFileImport"), d =>
				{
					// With append checked, both playlists are gathered, and the group box counts 2
					// + 2 = 4 items.
					Pick(true, szM3u, szPls)(d);
					szItems = Ui.Get<GroupBox>(d, "groupFiles").Text;
					Ui.Press("OK")(d);
				});

				Assert.Equal("Items (4)", szItems);
				Assert.Equal(new[] { "a1.ogg|/music/a1.ogg", "a2.ogg|/music/a2.ogg", "b1.ogg|/music/b1.ogg", "b2.ogg|/music/b2.ogg" }, Ui.Rows(form));
			}
		}

		[Fact]
		public void ImportRefusesUnknownAndEmptyPlaylists()
		{
			string szUnknown = Playlist("a.xyz", "/music/a.ogg\n");
			string szEmpty = Playlist("empty.m3u", "#EXTM3U\n");
			using (FormMain form = Ui.Start(Ui.NewFolder()))
			{
				bool bOk = true;
				var seen = Ui.Answer(() => Ui.Click(form, "menuFileImport"), d =>
				{
					// The unknown extension and the empty list each raise a message, and both are
					// answered with OK, while the dialog's OK button stays disabled.
					Pick(false, szUnknown, szEmpty)(d);
					bOk = Ui.Get<Button>(d, "cmdOK").Enabled;
					Ui.Press("Cancel")(d);
				}, Ui.Press("OK"), Ui.Press("OK"));

				Assert.Equal(new[] { "Import Playlist", "Error checking playlist format: Unknown file extension", "No files found in playlist." }, seen);
				Assert.False(bOk);
				Assert.Empty(Ui.Rows(form));
			}
		}

		[Theory]
		[InlineData("list.pls", "[playlist]\nFile1=/m/a.ogg\nTitle1=A\nfile2=/m/b.ogg\nLength2=3\n")]
		[InlineData("list.txt", "/m/a.ogg\n\n  /m/b.ogg  \n")]
		[InlineData("list.wpl", "<?wpl version=\"1.0\"?><smil><body><seq><media src=\"/m/a.ogg\"/><media src=\"/m/b.ogg\"/></seq></body></smil>")]
		public void EachFormatGivesItsPaths(string szName, string szText)
		{
			// Substring(5) drops "list." to give the extension, for example "pls". The cases show
			// that PLS keys match in any case, Title and Length lines are skipped, TXT lines are
			// trimmed and blank ones skipped, and WPL paths come from media src.
			Assert.Equal(new[] { "/m/a.ogg", "/m/b.ogg", null }, new PlaylistParser().Parse(szName.Substring(5), Playlist(szName, szText)).Take(3));
		}

		[Fact]
		public void AsxIsReadAfterCleanUpAndRefusedWithoutIt()
		{
			// The bare "&" in the first href is not valid XML, so reading this file needs the
			// clean-up step.
			string szAsx = Playlist("tom.asx", "<ASX version=\"3.0\"><Entry><Ref href=\"/music/Tom & Jerry.mp3\"/></Entry><Entry><Ref href=\"/music/b.mp3\"/></Entry></ASX>");
			string[] szFiles = null;

			// Yes accepts the clean-up, and the "&" survives in the path.
			var seen = Ui.Answer(() => szFiles = new PlaylistParser().Parse("ASX", szAsx), Ui.Press("Yes"));
			Assert.Single(seen);
			Assert.Equal(new[] { "/music/Tom & Jerry.mp3", "/music/b.mp3", null }, szFiles.Take(3));

			// No leads to an XML error message, and the result holds no paths.
			seen = Ui.Answer(() => szFiles = new PlaylistParser().Parse("ASX", szAsx), Ui.Press("No"), Ui.Press("OK"));
			Assert.StartsWith("XML exception: ", seen[1]);
			Assert.Null(szFiles[0]);

			// A WAX playlist is written in the same ASX form
			string szWax = Playlist("b.wax", "<ASX version=\"3.0\"><Entry><Ref href=\"/music/b.mp3\"/></Entry></ASX>");
			// This WAX text has no stray "&", so it reads even when the clean-up is refused.
			Ui.Answer(() => szFiles = new PlaylistParser().Parse("WAX", szWax), Ui.Press("No"));
			Assert.Equal(new[] { "/music/b.mp3", null }, szFiles.Take(2));
		}

		[Fact]
		public void M3uIsReadAsLatin1AndM3u8AsUtf8()
		{
			string szM3u = Playlist("a.m3u", "");
			// Code page 28591 is Latin-1, so the é is written as one byte, which the M3U reader
			// decodes back.
			File.WriteAllBytes(szM3u, Encoding.GetEncoding(28591).GetBytes("/m/caf\u00e9.ogg\n"));
			string szM3u8 = Playlist("a.m3u8", "/m/caf\u00e9.ogg\n");

			Assert.Equal("/m/caf\u00e9.ogg", new PlaylistParser().Parse("M3U", szM3u)[0]);
			Assert.Equal("/m/caf\u00e9.ogg", new PlaylistParser().Parse("M3U8", szM3u8)[0]);
		}
	}
}
