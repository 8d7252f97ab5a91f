namespace braletor
{
	partial class FormAbout
	{
		private System.ComponentModel.IContainer components = null;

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
			this.imgLogo = new System.Windows.Forms.PictureBox();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblAuthor = new System.Windows.Forms.Label();
			this.imgIcon = new System.Windows.Forms.PictureBox();
			this.hr = new System.Windows.Forms.Label();
			this.lblAbout = new System.Windows.Forms.Label();
			this.linkWebsite = new System.Windows.Forms.LinkLabel();
			this.lblWrittenIn = new System.Windows.Forms.Label();
			this.linkMessageBoard = new System.Windows.Forms.LinkLabel();
			this.linkIRC = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imgIcon)).BeginInit();
			this.SuspendLayout();
			// 
			// imgLogo
			// 
			this.imgLogo.Image = global::braletor.Properties.Resources.LogoRadiation;
			this.imgLogo.Location = new System.Drawing.Point(12, 12);
			this.imgLogo.Name = "imgLogo";
			this.imgLogo.Size = new System.Drawing.Size(128, 128);
			this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.imgLogo.TabIndex = 0;
			this.imgLogo.TabStop = false;
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(146, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(241, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Problem occurred fetching product name.";
			// 
			// lblVersion
			// 
			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new System.Drawing.Point(146, 34);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(45, 13);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "Version ";
			// 
			// lblAuthor
			// 
			this.lblAuthor.AutoSize = true;
			this.lblAuthor.Location = new System.Drawing.Point(146, 56);
			this.lblAuthor.Name = "lblAuthor";
			this.lblAuthor.Size = new System.Drawing.Size(22, 13);
			this.lblAuthor.TabIndex = 2;
			this.lblAuthor.Text = "By ";
			// 
			// imgIcon
			// 
			this.imgIcon.Location = new System.Drawing.Point(414, 12);
			this.imgIcon.Name = "imgIcon";
			this.imgIcon.Size = new System.Drawing.Size(48, 48);
			this.imgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.imgIcon.TabIndex = 4;
			this.imgIcon.TabStop = false;
			// 
			// hr
			// 
			this.hr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.hr.Location = new System.Drawing.Point(146, 78);
			this.hr.Margin = new System.Windows.Forms.Padding(0);
			this.hr.Name = "hr";
			this.hr.Size = new System.Drawing.Size(316, 2);
			this.hr.TabIndex = 3;
			// 
			// lblAbout
			// 
			this.lblAbout.Location = new System.Drawing.Point(146, 90);
			this.lblAbout.Name = "lblAbout";
			this.lblAbout.Size = new System.Drawing.Size(316, 26);
			this.lblAbout.TabIndex = 4;
			this.lblAbout.Text = "Please use the links below for the newest version of this application, and support.";
			// 
			// linkWebsite
			// 
			this.linkWebsite.AutoSize = true;
			this.linkWebsite.Location = new System.Drawing.Point(146, 127);
			this.linkWebsite.Name = "linkWebsite";
			this.linkWebsite.Size = new System.Drawing.Size(46, 13);
			this.linkWebsite.TabIndex = 5;
			this.linkWebsite.TabStop = true;
			this.linkWebsite.Text = "Website";
			this.linkWebsite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWebsite_LinkClicked);
			// 
			// lblWrittenIn
			// 
			this.lblWrittenIn.AutoSize = true;
			this.lblWrittenIn.Location = new System.Drawing.Point(360, 127);
			this.lblWrittenIn.Name = "lblWrittenIn";
			this.lblWrittenIn.Size = new System.Drawing.Size(102, 13);
			this.lblWrittenIn.TabIndex = 8;
			this.lblWrittenIn.Text = "Written in C# (2008)";
			this.lblWrittenIn.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// linkMessageBoard
			// 
			this.linkMessageBoard.AutoSize = true;
			this.linkMessageBoard.Location = new System.Drawing.Point(198, 127);
			this.linkMessageBoard.Name = "linkMessageBoard";
			this.linkMessageBoard.Size = new System.Drawing.Size(81, 13);
			this.linkMessageBoard.TabIndex = 6;
			this.linkMessageBoard.TabStop = true;
			this.linkMessageBoard.Text = "Message Board";
			this.linkMessageBoard.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkMessageBoard_LinkClicked);
			// 
			// linkIRC
			// 
			this.linkIRC.AutoSize = true;
			this.linkIRC.Location = new System.Drawing.Point(285, 127);
			this.linkIRC.Name = "linkIRC";
			this.linkIRC.Size = new System.Drawing.Size(25, 13);
			this.linkIRC.TabIndex = 7;
			this.linkIRC.TabStop = true;
			this.linkIRC.Text = "IRC";
			this.linkIRC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkIRC_LinkClicked);
			// 
			// FormAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(474, 152);
			this.Controls.Add(this.linkIRC);
			this.Controls.Add(this.linkMessageBoard);
			this.Controls.Add(this.lblWrittenIn);
			this.Controls.Add(this.linkWebsite);
			this.Controls.Add(this.lblAbout);
			this.Controls.Add(this.hr);
			this.Controls.Add(this.imgIcon);
			this.Controls.Add(this.lblAuthor);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.imgLogo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About ";
			this.Load += new System.EventHandler(this.FormAbout_Load);
			((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imgIcon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.PictureBox imgLogo;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblAuthor;
		private System.Windows.Forms.PictureBox imgIcon;
		private System.Windows.Forms.Label hr;
		private System.Windows.Forms.Label lblAbout;
		private System.Windows.Forms.LinkLabel linkWebsite;
		private System.Windows.Forms.Label lblWrittenIn;
		private System.Windows.Forms.LinkLabel linkMessageBoard;
		private System.Windows.Forms.LinkLabel linkIRC;
	}
}
