using System;
using System.Globalization;
using Microsoft.Win32;

namespace Calbelia.Pen.Utils
{
	/// <summary>
	/// Reads and writes the product's settings in the registry, each under its own name in
	/// HKEY_CURRENT_USER\Software\Calbelia\Pen.
	/// </summary>
	public class LRegManager
	{
		/// <summary>
		/// The key of the product's settings, under HKEY_CURRENT_USER.
		/// </summary>
		internal const string ProductKey = @"Software\Calbelia\Pen";

		public struct RegValue
		{
			public int dw;
			public string sz;
		}

		/// <summary>
		/// The settings. APP_INPUT_FOLDER and REG_HOME_PAGE are text, kept in sz; the others are
		/// numbers, kept in dw. REG_HOME_PAGE is the browser's home page, not one of ours.
		/// </summary>
		public enum RegEnum
		{
			CONNEC_LP,
			DWNLOAD_MODE,
			SHOW_DOWNLOAD_MESSAGE,
			REG_DOUBLE_CLICK,
			REG_TRIPLE_CLICK,
			REG_RESOLUTION,
			REG_USE_ADVANCED_COPY,
			APP_INPUT_FOLDER,
			REG_HOME_PAGE
		}

		public enum RegOpEnum
		{
			GET,
			SET
		}

		/// <summary>
		/// GET reads the stored value into dw or sz, and leaves the value passed in where none is
		/// stored. SET writes it.
		/// </summary>
		public static void GetSetValue(RegEnum reg, RegOpEnum op, ref RegValue val)
		{
			bool bText = (reg == RegEnum.APP_INPUT_FOLDER || reg == RegEnum.REG_HOME_PAGE);

			if (op == RegOpEnum.SET)
			{
				if (bText)
					SetValue(reg, val.sz);
				else
					SetValue(reg, val.dw);
			}
			else if (bText)
				GetValue(reg, ref val.sz, false);
			else
			{
				object o = Read(KeyOf(reg), NameOf(reg), false);
				if (o != null)
					val.dw = Convert.ToInt32(o);
			}
		}

		/// <summary>
		/// Reads a text setting into sz, and leaves sz as it is where none is stored. bWritable
		/// opens the key for writing too, which needs the right to write it: readers pass false.
		/// </summary>
		public static void GetValue(RegEnum reg, ref string sz, bool bWritable)
		{
			object o = Read(KeyOf(reg), NameOf(reg), bWritable);
			if (o != null)
				sz = o.ToString();
		}

		public static void SetValue(RegEnum reg, int dw)
		{
			Write(KeyOf(reg), NameOf(reg), dw);
		}

		public static void SetValue(RegEnum reg, string sz)
		{
			Write(KeyOf(reg), NameOf(reg), sz);
		}

		/// <summary>
		/// A stored 1 hides the download message and a stored 0 shows it. NotStored where the
		/// value was removed or never written.
		/// </summary>
		public static SynchronizerConst.HideMsgStatusEnum GetHideDownloadMsgStatus()
		{
			RegValue rv;
			rv.dw = (int)SynchronizerConst.HideMsgStatusEnum.NotStored;
			rv.sz = "";
			GetSetValue(RegEnum.SHOW_DOWNLOAD_MESSAGE, RegOpEnum.GET, ref rv);
			return (SynchronizerConst.HideMsgStatusEnum)rv.dw;
		}

		public static void DeleteHideDownloadMsgKey()
		{
			Delete(ProductKey, NameOf(RegEnum.SHOW_DOWNLOAD_MESSAGE));
		}

		/// <summary>
		/// Returns the value of that name in the HKEY_CURRENT_USER key, or null where none is
		/// stored.
		/// </summary>
		internal static object Read(string subKey, string name, bool bWritable)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey, bWritable))
			{
				return (key == null) ? null : key.GetValue(name);
			}
		}

		/// <summary>
		/// Returns a date stored as text in the invariant culture, or DateTime.MinValue where none
		/// is stored.
		/// </summary>
		internal static DateTime ReadDate(string subKey, string name)
		{
			object o = Read(subKey, name, false);
			return (o == null) ? DateTime.MinValue : DateTime.Parse(o.ToString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Stores the value under that name in the HKEY_CURRENT_USER key, which it creates where
		/// needed.
		/// </summary>
		internal static void Write(string subKey, string name, object value)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(subKey))
			{
				key.SetValue(name, value);
			}
		}

		/// <summary>
		/// Removes the value of that name from the HKEY_CURRENT_USER key, where there is one.
		/// </summary>
		internal static void Delete(string subKey, string name)
		{
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(subKey, true))
			{
				if (key != null)
					key.DeleteValue(name, false);
			}
		}

		private static string KeyOf(RegEnum reg)
		{
			return (reg == RegEnum.REG_HOME_PAGE) ? @"Software\Microsoft\Internet Explorer\Main" : ProductKey;
		}

		private static string NameOf(RegEnum reg)
		{
			return (reg == RegEnum.REG_HOME_PAGE) ? "Start Page" : reg.ToString();
		}
	}
}
