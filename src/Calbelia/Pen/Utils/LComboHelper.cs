using System.Windows.Forms;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// Fills a combo box with values and maps its selection back to them. Each item carries its
	/// value, so a sorted combo box still gives the value of the text the user chose. The text
	/// of a value is the string of the helper's prefix and the value in the CPTabs strings.
	/// </summary>
	public abstract class LComboHelper
	{
		private ComboBox cmb;
		private string sPrefix;

		protected LComboHelper(ref ComboBox cmb, string sPrefix)
		{
			this.cmb = cmb;
			this.sPrefix = sPrefix;
		}

		public void Fill(uint[] values)
		{
			cmb.Items.Clear();
			foreach (uint value in values)
				cmb.Items.Add(new Item(value, LResManager.GetString(UIPackage.CPTABS_MIDL_UI, sPrefix + value)));
		}

		/// <summary>
		/// Selects the item of that value, or nothing (-1) where no item has it.
		/// </summary>
		public void SetSelectedValue(uint value)
		{
			for (int i = 0; i < cmb.Items.Count; i++)
			{
				if (((Item)cmb.Items[i]).Value == value)
				{
					cmb.SelectedIndex = i;
					return;
				}
			}
			cmb.SelectedIndex = -1;
		}

		public uint GetSelectedValue()
		{
			return ((Item)cmb.SelectedItem).Value;
		}

		/// <summary>
		/// A combo box item: shows its text and keeps its value.
		/// </summary>
		private class Item
		{
			public readonly uint Value;
			private readonly string sText;

			public Item(uint value, string sText)
			{
				Value = value;
				this.sText = sText;
			}

			public override string ToString()
			{
				return sText;
			}
		}
	}

	/// <summary>
	/// Download: how the pen connects (CONNEC_LP).
	/// </summary>
	public class LAtConnectionHelper : LComboHelper
	{
		public LAtConnectionHelper(ref ComboBox cmb) : base(ref cmb, "cptabs_atconn_") {}
	}

	/// <summary>
	/// Download: how the notes download (DWNLOAD_MODE).
	/// </summary>
	public class LAtDownloadHelper : LComboHelper
	{
		public LAtDownloadHelper(ref ComboBox cmb) : base(ref cmb, "cptabs_atdown_") {}
	}

	/// <summary>
	/// Export: the application of a double or triple click (ExportConst.ApplicationEnum).
	/// </summary>
	public class LApplicationHelper : LComboHelper
	{
		public LApplicationHelper(ref ComboBox cmb) : base(ref cmb, "cptabs_app_") {}
	}

	/// <summary>
	/// Export: the resolution, in dots per inch.
	/// </summary>
	public class LQualityHelper : LComboHelper
	{
		public LQualityHelper(ref ComboBox cmb) : base(ref cmb, "cptabs_quality_") {}
	}

	/// <summary>
	/// Icr: the language of the recognition (IcrConst.CharSetLanguageEnum).
	/// </summary>
	public class LCharSetLangHelper : LComboHelper
	{
		public LCharSetLangHelper(ref ComboBox cmb) : base(ref cmb, "cptabs_charsetlang_") {}
	}

	/// <summary>
	/// Status: the delay before the pen powers off, in seconds.
	/// </summary>
	public class LPowerOffHelper : LComboHelper
	{
		public LPowerOffHelper(ref ComboBox cmb) : base(ref cmb, "cptabs_poweroff_") {}
	}
}
