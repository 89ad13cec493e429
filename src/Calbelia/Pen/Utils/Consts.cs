namespace Calbelia.Pen.Utils
{
	public class SynchronizerConst
	{
		/// <summary>
		/// Whether the download message is shown: the value stored under SHOW_DOWNLOAD_MESSAGE,
		/// or NotStored when there is none.
		/// </summary>
		public enum HideMsgStatusEnum
		{
			Show = 0,
			Hide = 1,
			NotStored
		}
	}

	public class ExportConst
	{
		/// <summary>
		/// The applications a double or triple click exports to. A stored 0 selects Default.
		/// </summary>
		public enum ApplicationEnum
		{
			Default = 0,
			IExplorer,
			MS_Word
		}
	}

	public class IcrConst
	{
		public enum CharSetLanguageEnum
		{
			English,
			Korean,
			French,
			German
		}
	}
}
