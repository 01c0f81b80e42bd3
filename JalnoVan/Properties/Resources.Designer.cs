using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace JalnoVan.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(resourceMan, null))
				{
					ResourceManager resourceManager = new ResourceManager("JalnoVan.Properties.Resources", typeof(Resources).Assembly);
					resourceMan = resourceManager;
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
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

		internal static Bitmap avatar
		{
			get
			{
				object @object = ResourceManager.GetObject("avatar", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Bitmap avatarIcon3
		{
			get
			{
				object @object = ResourceManager.GetObject("avatarIcon3", resourceCulture);
				return (Bitmap)@object;
			}
		}

		internal static Icon empty
		{
			get
			{
				object @object = ResourceManager.GetObject("empty", resourceCulture);
				return (Icon)@object;
			}
		}

		internal static Icon im_ico
		{
			get
			{
				object @object = ResourceManager.GetObject("im_ico", resourceCulture);
				return (Icon)@object;
			}
		}

		internal Resources()
		{
		}
	}
}
