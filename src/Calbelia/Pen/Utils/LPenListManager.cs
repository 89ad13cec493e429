using System;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// The pens known to this computer, each under its id in the product's registry key.
	/// </summary>
	public class LPenListManager
	{
		/// <summary>
		/// The date of that pen's last download, which the download stores as text under
		/// Pens\idPen, value LastDownload. DateTime.MinValue where none is stored.
		/// </summary>
		public static DateTime GetLastDownloadDate(string idPen)
		{
			return LRegManager.ReadDate(LRegManager.ProductKey + @"\Pens\" + idPen, "LastDownload");
		}
	}
}
