/*
 * Shows the About dialog: on load it fills its labels from the application's product, version and
 * company values and sets its icons, and each link opens a page under the configured website in
 * the default browser.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace braletor
{
	public partial class FormAbout : Form
	{
		private const string g_szOpenUrlFailed = "A problem occurred while attempting to open your default web browser. Maybe you don't have one installed/specified?";
		
		private string shortName;
		
		public FormAbout()
		{
			InitializeComponent();
		}
		
		private void FormAbout_Load(object sender, EventArgs e)
		{
			Icon = Properties.Resources.IcoSC;
			
			shortName = Assembly.GetAssembly(this.GetType()).Location;
			AssemblyName name = AssemblyName.GetAssemblyName(shortName);
			shortName = name.Name;
			
			lblTitle.Text   = this.ProductName;
			// Appends to the designer text, so the Version and By prefixes stay in front of the
			// values.
			lblVersion.Text += this.ProductVersion;
			lblAuthor.Text  += this.CompanyName;
			imgIcon.Image = new Icon(Properties.Resources.IcoSCPE, 48, 48).ToBitmap();
		}
		
		private void OpenURL(string szUrl)
		{
			// Only a Win32Exception from starting the shell becomes an error dialog; other
			// exceptions still propagate.
			try { System.Diagnostics.Process.Start(szUrl); }
			catch (Win32Exception)
			{
				MessageBox.Show(g_szOpenUrlFailed, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void linkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenURL(Properties.Settings.Default.UrlWebsite);
		}

		private void linkMessageBoard_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenURL(Properties.Settings.Default.UrlWebsite + "forums/");
		}

		private void linkIRC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenURL(Properties.Settings.Default.UrlWebsite + "chat/");
		}
	}
}
