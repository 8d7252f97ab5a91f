namespace braletor.Properties
{
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					resourceMan = new global::System.Resources.ResourceManager("braletor.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}
		
		internal static global::System.Drawing.Icon IcoSC
		{
			get
			{
				object obj = ResourceManager.GetObject("IcoSC");
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		internal static global::System.Drawing.Icon IcoSCPE
		{
			get
			{
				object obj = ResourceManager.GetObject("IcoSCPE");
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconAbout
		{
			get
			{
				object obj = ResourceManager.GetObject("IconAbout");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconArrowDown
		{
			get
			{
				object obj = ResourceManager.GetObject("IconArrowDown");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconArrowUp
		{
			get
			{
				object obj = ResourceManager.GetObject("IconArrowUp");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconCopy
		{
			get
			{
				object obj = ResourceManager.GetObject("IconCopy");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconCross
		{
			get
			{
				object obj = ResourceManager.GetObject("IconCross");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconDelete
		{
			get
			{
				object obj = ResourceManager.GetObject("IconDelete");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconMinus
		{
			get
			{
				object obj = ResourceManager.GetObject("IconMinus");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconNew
		{
			get
			{
				object obj = ResourceManager.GetObject("IconNew");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconOpen
		{
			get
			{
				object obj = ResourceManager.GetObject("IconOpen");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconPlus
		{
			get
			{
				object obj = ResourceManager.GetObject("IconPlus");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconSave
		{
			get
			{
				object obj = ResourceManager.GetObject("IconSave");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconSelectAll
		{
			get
			{
				object obj = ResourceManager.GetObject("IconSelectAll");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconSelectNone
		{
			get
			{
				object obj = ResourceManager.GetObject("IconSelectNone");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconSort
		{
			get
			{
				object obj = ResourceManager.GetObject("IconSort");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconTick
		{
			get
			{
				object obj = ResourceManager.GetObject("IconTick");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconWait
		{
			get
			{
				object obj = ResourceManager.GetObject("IconWait");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconWarning
		{
			get
			{
				object obj = ResourceManager.GetObject("IconWarning");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap LogoRadiation
		{
			get
			{
				object obj = ResourceManager.GetObject("LogoRadiation");
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
	}
}
