using Calbelia.Pen.LplsLib;

namespace Calbelia.Pen.Utils
{
	public class Download
	{
		/// <summary>
		/// Asks the pen manager to download the pen's notes.
		/// </summary>
		public static void StartDownload()
		{
			PenManager PM = new PenManagerClass();
			PM.Download();
		}
	}
}
