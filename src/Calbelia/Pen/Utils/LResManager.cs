using System.Collections;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// The packages of string resources. Each one is a .resx of the same name beside this file.
	/// </summary>
	public enum UIPackage
	{
		CPTABS_MIDL_UI
	}

	/// <summary>
	/// Gives the user interface strings in the user's language.
	/// </summary>
	public class LResManager
	{
		/// <summary>
		/// The resource manager of each package, made on its first string, so that its resources
		/// are loaded once.
		/// </summary>
		private static Hashtable managers = new Hashtable();

		/// <summary>
		/// Sets the thread's UI culture to the user's culture, so that the resources load in the
		/// user's language.
		/// </summary>
		public static void SetCurrentCulture()
		{
			Thread.CurrentThread.CurrentUICulture = CultureInfo.CurrentCulture;
		}

		/// <summary>
		/// Returns the string of that name in the package's resources, or null when it has none.
		/// </summary>
		public static string GetString(UIPackage package, string name)
		{
			ResourceManager rm = (ResourceManager)managers[package];
			if (rm == null)
				managers[package] = rm = new ResourceManager("CPTabs.Calbelia.Pen.Utils." + package, typeof(LResManager).Assembly);
			return rm.GetString(name);
		}
	}
}
