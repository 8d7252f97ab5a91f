using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace braletor.Tests
{
	/// <summary>
	/// Drives the program's windows as a user would: starts FormMain as Program does, in a folder
	/// of the test's own, and answers the modal windows that open while an action runs.
	/// </summary>
	internal static class Ui
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		// A new empty folder for one test
		internal static string NewFolder()
		{
			string szDir = Path.Combine(Path.GetTempPath(), "braletor-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(szDir);
			return szDir;
		}

		// Start the main window with szDir as the folder the program starts from
		internal static FormMain Start(string szDir)
		{
			// Under the test runner the start folder is the runner's own, so point it at szDir.
			typeof(FormMain).GetField("g_szGamePath", Any).SetValue(null, szDir);
			Application.EnableVisualStyles();
			FormMain form = new FormMain();
			form.Show();
			Application.DoEvents();
			return form;
		}

		internal static T Get<T>(object owner, string szName)
		{
			return (T)owner.GetType().GetField(szName, Any).GetValue(owner);
		}

		internal static object Call(object owner, string szName, params object[] args)
		{
			return owner.GetType().GetMethod(szName, Any).Invoke(owner, args);
		}

		internal static ListView List(Form form)
		{
			return Get<ListView>(form, "listFiles");
		}

		// Each row as "File|Path"
		internal static string[] Rows(Form form)
		{
			return List(form).Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();
		}

		internal static void Click(Form form, string szItem)
		{
			Get<ToolStripItem>(form, szItem).PerformClick();
		}

		// A step that presses the button with this text in the window it is given
		internal static Action<Form> Press(string szButton)
		{
			return form => Buttons(form).First(b => b.Text.Replace("&", "") == szButton).PerformClick();
		}

		// A step that types the names into a file dialog and accepts it
		internal static Action<Form> Choose(params string[] szFiles)
		{
			return form =>
			{
				Controls(form).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text
					= string.Join(" ", szFiles.Select(f => "\"" + f + "\""));
				Press("Open")(form);
			};
		}

		/// <summary>
		/// Runs the action and hands each modal window that opens meanwhile to the next step.
		/// Returns what each window said: a message box's text, else its title. A window for
		/// which no step is left is closed and reported as "unexpected: ...".
		/// </summary>
		internal static List<string> Answer(Action action, params Action<Form>[] steps)
		{
			List<string> seen = new List<string>();
			Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
			HashSet<Form> handled = new HashSet<Form>();
			List<Timer> timers = new List<Timer>();
			Action arm = null;
			arm = () =>
			{
				Timer timer = new Timer();
				timers.Add(timer);
				timer.Interval = 50;
				timer.Tick += (s, e) =>
				{
					Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
					if (top == null) { return; }
					timer.Stop();
					handled.Add(top);
					FieldInfo text = top.GetType().GetField("msgbox_text", Any);
					string szSaid = text != null ? (string)text.GetValue(top) : top.Text;
					// Arm the next step first: this step may open another window and wait on it.
					arm();
					if (queue.Count == 0) { seen.Add("unexpected: " + szSaid); top.Close(); return; }
					seen.Add(szSaid);
					queue.Dequeue()(top);
				};
				timer.Start();
			};
			arm();
			try { action(); }
			finally { timers.ForEach(t => t.Dispose()); }
			return seen;
		}

		static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control inner in Controls(c)) { yield return inner; }
			}
		}

		static IEnumerable<Button> Buttons(Form form)
		{
			return Controls(form).OfType<Button>();
		}
	}
}
