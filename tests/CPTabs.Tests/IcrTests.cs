/*
 * Tests the ICR tab's language choice and its last-training label. Picking French in the sorted
 * combo must store the French enum value and show French again in a new tab. The label reads "not
 * completed" until a `LastTrained` value exists, and again after `DisableTraining`.
 */
using System.Windows.Forms;
using Calbelia.Pen.CommonIcr;
using Calbelia.Pen.LAPCP;
using Calbelia.Pen.Utils;
using Microsoft.Win32;
using Xunit;

namespace CPTabs.Tests
{
	public class IcrTests : TabTest
	{
		[Fact]
		public void FrenchInTheSortedComboIsStoredAsFrench()
		{
			CtrlApplyEvent cae = new CtrlApplyEvent();
			Icr tab = Host(new Icr());
			// English is what a new tab shows with nothing stored.
			Assert.Equal("English", Chosen(tab, "cmbLangs"));
			tab.CAE = cae;
			Choose(tab, "cmbLangs", "French");
			cae.ThrowEvent();
			Assert.Equal(IcrConst.CharSetLanguageEnum.French, LCommonIcr.GetCharSetLanguage());
			Assert.Equal("French", Chosen(Host(new Icr()), "cmbLangs"));
		}

		[Fact]
		public void NotCompletedWhenUntrainedAndAfterDisableTraining()
		{
			Assert.Equal("Last training: not completed", Ctl<Label>(Host(new Icr()), "lblLast").Text);

			// Writing the value straight into the registry, without running a training, is enough
			// to change the label.
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Calbelia\Pen\Icr"))
				key.SetValue("LastTrained", "2026-01-02 03:04:05");
			Assert.NotEqual("Last training: not completed", Ctl<Label>(Host(new Icr()), "lblLast").Text);

			LCommonIcr.DisableTraining();
			Assert.Equal("Last training: not completed", Ctl<Label>(Host(new Icr()), "lblLast").Text);
		}
	}
}
