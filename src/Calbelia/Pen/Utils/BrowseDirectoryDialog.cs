using System;
using System.IO;
using System.Windows.Forms;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// Lets the user choose a folder on disk.
	/// </summary>
	public class BrowseDirectoryDialog
	{
		/// <summary>
		/// Message of the exception thrown when the chosen entry is not a folder on disk.
		/// </summary>
		public static readonly string NotAllowDirectory = "The chosen entry is not a folder on disk.";

		private string sDirectoryName;

		public string DirectoryName
		{
			get { return sDirectoryName; }
		}

		/// <summary>
		/// Shows the folder browser, owned by the control of that handle. On OK, DirectoryName is
		/// the chosen folder.
		/// </summary>
		public DialogResult ShowDialog(IntPtr owner)
		{
			using (FolderBrowserDialog dlg = new FolderBrowserDialog())
			{
				DialogResult result = dlg.ShowDialog(Control.FromHandle(owner));
				if (result == DialogResult.OK)
				{
					if (!Directory.Exists(dlg.SelectedPath))
						throw new Exception(NotAllowDirectory);
					sDirectoryName = dlg.SelectedPath;
				}
				return result;
			}
		}
	}
}
