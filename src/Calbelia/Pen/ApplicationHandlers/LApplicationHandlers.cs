using System.Collections.Specialized;
using Calbelia.Pen.Utils;
using Microsoft.Win32;

namespace Calbelia.Pen.ApplicationHandlers
{
	/// <summary>
	/// Finds which of the applications the notes export to are installed.
	/// </summary>
	public class LApplicationHandlers
	{
		private static StringDictionary apps = new StringDictionary();

		/// <summary>
		/// The path of each installed application, under its ExportConst.ApplicationEnum name.
		/// </summary>
		public static StringDictionary GetApplicationList
		{
			get { return apps; }
		}

		public static void ExecuteIntrospection()
		{
			apps.Clear();
			Find(ExportConst.ApplicationEnum.IExplorer, "IEXPLORE.EXE");
			Find(ExportConst.ApplicationEnum.MS_Word, "WINWORD.EXE");
		}

		/// <summary>
		/// An application is installed where Windows' App Paths key of its program has a path.
		/// </summary>
		private static void Find(ExportConst.ApplicationEnum app, string sExe)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\" + sExe))
			{
				object path = (key == null) ? null : key.GetValue("");
				if (path != null)
					apps[app.ToString()] = path.ToString();
			}
		}
	}
}
