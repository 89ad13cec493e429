using System;
using System.IO;

namespace Calbelia.Pen.Utils
{
	public class UserSetup
	{
		/// <summary>
		/// Reads the input folder back from the registry. True only where that folder exists and
		/// a file can be written in it.
		/// </summary>
		public static bool Check()
		{
			string sDir = null;
			LRegManager.GetValue(LRegManager.RegEnum.APP_INPUT_FOLDER, ref sDir, false);
			if (!Directory.Exists(sDir))
				return false;

			try
			{
				string sFile = Path.Combine(sDir, Path.GetRandomFileName());
				File.WriteAllText(sFile, "");
				File.Delete(sFile);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
