using System.Drawing;
using System.Windows.Forms;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// Base of the control panel tabs: a user control whose background lets the themed tab page
	/// behind it show through.
	/// </summary>
	public class ThemedUserCtrl : UserControl
	{
		public ThemedUserCtrl()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			BackColor = Color.Transparent;
		}
	}
}
