namespace braletor.Properties
{
	
	
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		
		public static Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("playlist.txt")]
		public string OutputFile
		{
			get
			{
				return ((string)(this["OutputFile"]));
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("All Supported Media|*.ASF;*.AIFF;*.DLS;*.FLAC;*.FSB;*.IT;*.MOD;*.MP2;*.MP3;*.MID;*.MID" +
			"I;*.OGG;*.VAG;*.RAW;*.S3M;*.XM;*.WAV;*.WMA;*.XMA\r\nAdvanced Streaming Format|*.ASF" +
			"\r\nAudio Interchange File Format|*.AIFF\r\nDownloadable Sounds|*.DLS\r\nFree Lossles" +
			"s Audio Codec|*.FLAC\r\nFSB|*.FSB\r\nImpulse Tracker|*.IT\r\nMOD|*.MOD\r\nMPEG Audio La" +
			"yer II|*.MP2\r\nMPEG Audio Layer III|*.MP3\r\nMusical Instrument Digital Interface" +
			"|*.MID;*.MIDI\r\nOgg Vorbis|*.OGG\r\nPlayStation ADPCM|*.VAG\r\nRaw Audio|*.RAW\r\nS3M|" +
			"*.S3M\r\nTriton XM|*.XM\r\nWaveform Audio|*.WAV\r\nWindows Media Audio|*.WMA\r\nXbox 3" +
			"60 Compressed Audio|*.XMA\r\nAll Files|*.*")]
		public string FileFilter
		{
			get
			{
				return ((string)(this["FileFilter"]));
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("All Supported Playlists|*.ASX;*.FPL;*.M3U;*.M3U8;*.PLS;*.TXT;*.WAX;*.WPL\r\nAd" +
			"vanced Stream Redirector|*.ASX\r\nFoobar2000 Playlist|*.FPL\r\nM3U latin/unicode|*." +
			"M3U;*.M3U8\r\nPLS|*.PLS\r\nText File|*.TXT\r\nWindows Media Audio Redirector|*.WAX\r\nW" +
			"indows Media Playlist|*.WPL\r\nAll Files|*.*")]
		public string PlaylistFilter
		{
			get
			{
				return ((string)(this["PlaylistFilter"]));
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("http://www.playlist-site.example/")]
		public string UrlWebsite
		{
			get
			{
				return ((string)(this["UrlWebsite"]));
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("# MISSING ")]
		public string MissingFileComment
		{
			get
			{
				return ((string)(this["MissingFileComment"]));
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("-1")]
		public int WindowPosX
		{
			get
			{
				return ((int)(this["WindowPosX"]));
			}
			set
			{
				this["WindowPosX"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("-1")]
		public int WindowPosY
		{
			get
			{
				return ((int)(this["WindowPosY"]));
			}
			set
			{
				this["WindowPosY"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("480")]
		public int WindowSizeW
		{
			get
			{
				return ((int)(this["WindowSizeW"]));
			}
			set
			{
				this["WindowSizeW"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("460")]
		public int WindowSizeH
		{
			get
			{
				return ((int)(this["WindowSizeH"]));
			}
			set
			{
				this["WindowSizeH"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Normal")]
		public global::System.Windows.Forms.FormWindowState WindowState
		{
			get
			{
				return ((global::System.Windows.Forms.FormWindowState)(this["WindowState"]));
			}
			set
			{
				this["WindowState"] = value;
			}
		}
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool UpgradeRequired
		{
			get
			{
				return ((bool)(this["UpgradeRequired"]));
			}
			set
			{
				this["UpgradeRequired"] = value;
			}
		}
	}
}
