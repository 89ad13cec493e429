/*
 * Tests the Export tab, whose application combos depend on App Paths keys and whose config label
 * depends on the home-page setting. `Clear` runs the base reset and then removes the two App Paths
 * keys and the Start Page value. Each test therefore starts with no listed applications beyond the
 * default. With both keys present the first combo holds three items; with neither it holds only
 * "Default application".
 */
using System.Windows.Forms;
using Calbelia.Pen.LAPCP;
using Calbelia.Pen.Utils;
using Microsoft.Win32;
using Xunit;

namespace CPTabs.Tests
{
	public class ExportTests : TabTest
	{
		/// <summary>
		/// Relative subkey paths: the first is read under LocalMachine and the second under
		/// CurrentUser.
		/// </summary>
		private const string AppPaths = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\";
		private const string IEMain = @"Software\Microsoft\Internet Explorer\Main";

		protected override void Clear()
		{
			base.Clear();
			// Passing false means a key or value that is already absent is skipped rather than
			// raising an exception.
			Registry.LocalMachine.DeleteSubKeyTree(AppPaths + "IEXPLORE.EXE", false);
			Registry.LocalMachine.DeleteSubKeyTree(AppPaths + "WINWORD.EXE", false);
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(IEMain, true))
				if (key != null)
					key.DeleteValue("Start Page", false);
		}

		[Fact]
		public void ChoicesRoundTripThroughApply()
		{
			// Each key's default value (the empty name) holds an executable path. A key that
			// exists makes its application appear in the combos, which brings the count to 3.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(AppPaths + "IEXPLORE.EXE"))
				key.SetValue("", @"C:\iexplore.exe");
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(AppPaths + "WINWORD.EXE"))
				key.SetValue("", @"C:\winword.exe");

			CtrlApplyEvent cae = new CtrlApplyEvent();
			Export tab = Host(new Export());
			Assert.Equal(3, Ctl<ComboBox>(tab, "cmbCEuse").Items.Count);
			tab.CAE = cae;
			Choose(tab, "cmbCEuse", "Internet Explorer");
			Choose(tab, "cmbTDuse", "Microsoft Word");
			Choose(tab, "cmbResolution", "150 dpi");
			Ctl<CheckBox>(tab, "ckbNoAdv").Checked = false;
			cae.ThrowEvent();

			tab = Host(new Export());
			Assert.Equal("Internet Explorer", Chosen(tab, "cmbCEuse"));
			Assert.Equal("Microsoft Word", Chosen(tab, "cmbTDuse"));
			Assert.Equal("150 dpi", Chosen(tab, "cmbResolution"));
			Assert.False(Ctl<CheckBox>(tab, "ckbNoAdv").Checked);
		}

		[Fact]
		public void DefaultIsTheOnlyApplicationWhereNoneIsInstalled()
		{
			Export tab = Host(new Export());
			Assert.Single(Ctl<ComboBox>(tab, "cmbCEuse").Items);
			Assert.Equal("Default application", Chosen(tab, "cmbCEuse"));
			Assert.Equal("Full resolution", Chosen(tab, "cmbResolution"));
			Assert.True(Ctl<CheckBox>(tab, "ckbNoAdv").Checked);
		}

		[Fact]
		public void UpdateConfigShowsTheHomePage()
		{
			LRegManager.SetValue(LRegManager.RegEnum.REG_HOME_PAGE, "http://localhost/");
			Export tab = Host(new Export());
			// The label is filled only by `UpdateConfig`, which the control panel calls on form
			// load, so the test calls it before reading the label.
			tab.UpdateConfig();
			Assert.Equal("Home page: http://localhost/", Ctl<Label>(tab, "lblConfig").Text);
		}
	}
}
