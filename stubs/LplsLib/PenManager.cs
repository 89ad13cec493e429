// Stand-in for the pen driver's COM library (Calbelia.Pen.LplsLib). The driver talks to the pen,
// a device, and is not rebuilt here: this stub only keeps the role it is given and writes each
// call on the console, so that the tabs can run without the driver installed.
using System;

namespace Calbelia.Pen.LplsLib
{
	/// <summary>
	/// The pen manager's interface, with only the members the control panel calls.
	/// </summary>
	public interface PenManager
	{
		int Role { get; set; }
		void Download();
	}

	/// <summary>
	/// Stand-in for the driver's pen manager class.
	/// </summary>
	public class PenManagerClass : PenManager
	{
		private int nRole;

		public int Role
		{
			get { return nRole; }
			set
			{
				nRole = value;
				Console.WriteLine("PenManager: Role = " + value);
			}
		}

		public void Download()
		{
			Console.WriteLine("PenManager: Download");
		}
	}
}
