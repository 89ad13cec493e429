using System;
using Calbelia.Pen.Utils;

namespace Calbelia.Pen.CommonIcr
{
	/// <summary>
	/// The handwriting recognition settings, in the Icr key under the product's registry key.
	/// </summary>
	public class LCommonIcr
	{
		private const string IcrKey = LRegManager.ProductKey + @"\Icr";

		/// <summary>
		/// English where no language is stored.
		/// </summary>
		public static IcrConst.CharSetLanguageEnum GetCharSetLanguage()
		{
			object o = LRegManager.Read(IcrKey, "CharSetLanguage", false);
			return (o == null) ? IcrConst.CharSetLanguageEnum.English : (IcrConst.CharSetLanguageEnum)Convert.ToInt32(o);
		}

		public static void SetCharSetLanguage(IcrConst.CharSetLanguageEnum lang)
		{
			LRegManager.Write(IcrKey, "CharSetLanguage", (int)lang);
		}

		/// <summary>
		/// The recognition is trained while the date of its last training is stored.
		/// </summary>
		public static bool IsTrained()
		{
			return GetLastTrainedDateTime() != DateTime.MinValue;
		}

		/// <summary>
		/// The date the training stores as text, value LastTrained. DateTime.MinValue where none
		/// is stored.
		/// </summary>
		public static DateTime GetLastTrainedDateTime()
		{
			return LRegManager.ReadDate(IcrKey, "LastTrained");
		}

		/// <summary>
		/// Forgets the training: removes the date of the last one.
		/// </summary>
		public static void DisableTraining()
		{
			LRegManager.Delete(IcrKey, "LastTrained");
		}
	}
}
