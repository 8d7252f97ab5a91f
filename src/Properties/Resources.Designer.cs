namespace braletor.Properties
{
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources
	{
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal Resources()
		{
		}
		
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
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}
		
		internal static global::System.Drawing.Icon IcoSC
		{
			get
			{
				object obj = ResourceManager.GetObject("IcoSC", resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		internal static global::System.Drawing.Icon IcoSCPE
		{
			get
			{
				object obj = ResourceManager.GetObject("IcoSCPE", resourceCulture);
				return ((global::System.Drawing.Icon)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconAbout
		{
			get
			{
				object obj = ResourceManager.GetObject("IconAbout", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconArrowDown
		{
			get
			{
				object obj = ResourceManager.GetObject("IconArrowDown", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconArrowUp
		{
			get
			{
				object obj = ResourceManager.GetObject("IconArrowUp", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconCopy
		{
			get
			{
				object obj = ResourceManager.GetObject("IconCopy", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconCross
		{
			get
			{
				object obj = ResourceManager.GetObject("IconCross", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconDelete
		{
			get
			{
				object obj = ResourceManager.GetObject("IconDelete", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconMinus
		{
			get
			{
				object obj = ResourceManager.GetObject("IconMinus", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconNew
		{
			get
			{
				object obj = ResourceManager.GetObject("IconNew", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconOpen
		{
			get
			{
				object obj = ResourceManager.GetObject("IconOpen", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconPlus
		{
			get
			{
				object obj = ResourceManager.GetObject("IconPlus", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconSave
		{
			get
			{
				object obj = ResourceManager.GetObject("IconSave", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconSelectAll
		{
			get
			{
				object obj = ResourceManager.GetObject("IconSelectAll", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconSelectNone
		{
			get
			{
				object obj = ResourceManager.GetObject("IconSelectNone", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconSort
		{
			get
			{
				object obj = ResourceManager.GetObject("IconSort", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconTick
		{
			get
			{
				object obj = ResourceManager.GetObject("IconTick", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconWait
		{
			get
			{
				object obj = ResourceManager.GetObject("IconWait", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap IconWarning
		{
			get
			{
				object obj = ResourceManager.GetObject("IconWarning", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
		
		internal static global::System.Drawing.Bitmap LogoRadiation
		{
			get
			{
				object obj = ResourceManager.GetObject("LogoRadiation", resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
	}
}
