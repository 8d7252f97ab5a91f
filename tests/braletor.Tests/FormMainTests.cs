using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace braletor.Tests
{
	public class FormMainTests
	{
		[Fact]
		public void SendPlaylistListsEachPathAndMarksTheMissingOne()
		{
			string szDir = Ui.NewFolder();
			string szHere = Path.Combine(szDir, "here.ogg");
			File.WriteAllText(szHere, "");
			using (FormMain form = Ui.Start(szDir))
			{
				form.SendPlaylist(new string[] { szHere, "/tmp/none/gone.ogg" });

				Assert.Equal(new[] { "here.ogg|" + szHere, "gone.ogg|/tmp/none/gone.ogg" }, Ui.Rows(form));
				ListViewItem missing = Ui.List(form).Items[1];
				Assert.Equal(Color.Maroon, missing.ForeColor);
				Assert.Equal(Color.Pink, missing.BackColor);
				Assert.NotEqual(Color.Pink, Ui.List(form).Items[0].BackColor);
				Assert.Equal("2 Files", Ui.Get<ToolStripStatusLabel>(form, "statusMainFileCount").Text);
				Assert.StartsWith("* ", form.Text);
			}
		}
	}
}
