/*
 * Tests the Status tab's display of a pen passed to `UpdateStatus`, and the power-off delay sent
 * through `SetAutoPowerOff` on Apply. Free and used byte counts become a free percentage and a
 * used size in KB. The delay, given in seconds, selects a combo entry. Disconnecting reduces the
 * labels to their captions and disables the combo with no selection.
 */
using System;
using System.Windows.Forms;
using Calbelia.Pen.LAPCP;
using Microsoft.Win32;
using Xunit;

namespace CPTabs.Tests
{
	public class StatusTests : TabTest
	{
		[Fact]
		public void ConnectedShowsThePenAndAppliesThePowerOffDelay()
		{
			CtrlApplyEvent cae = new CtrlApplyEvent();
			Status tab = Host(new Status());
			tab.CAE = cae;
			// -1 is a value the tab never sends, so it shows whether the delegate ran.
			short nApplied = -1;
			tab.SetAutoPowerOff = delegate(short nAPO) { nApplied = nAPO; };
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Calbelia\Pen\Pens\P1"))
				key.SetValue("LastDownload", "2026-01-02 03:04:05");

			// Free 307200 bytes plus used 716800 bytes make 1024000 in all, so free is 30% and
			// used is 700 KB. A delay of 1800 seconds selects "After 30 minutes".
			tab.UpdateStatus(true, "P1", 80, 300 * 1024, 700 * 1024, 1800);
			Assert.Equal("Pen: #P1", Ctl<Label>(tab, "lblId").Text);
			Assert.Equal("Battery: 80% charged", Ctl<Label>(tab, "lblBat").Text);
			Assert.Equal("Memory: 30% free, 700 KB used", Ctl<Label>(tab, "lblMem").Text);
			Assert.Equal("Last download: " + new DateTime(2026, 1, 2, 3, 4, 5), Ctl<Label>(tab, "lblDate").Text);
			Assert.Equal("After 30 minutes", Chosen(tab, "cmbPowerOff"));
			// Filling the tab from `UpdateStatus` leaves the shared apply event clean.
			Assert.False(cae.IsDirty);

			Choose(tab, "cmbPowerOff", "After 1 hour");
			cae.ThrowEvent();
			// "After 1 hour" reaches the delegate as 3600 seconds.
			Assert.Equal(3600, nApplied);
		}

		[Fact]
		public void DisconnectedShowsCaptionsOnly()
		{
			Status tab = Host(new Status());
			// The test connects first so that the disconnected call has shown values to clear.
			tab.UpdateStatus(true, "P1", 80, 300, 700, 0);
			tab.UpdateStatus(false, "", 0, 0, 0, 0);
			Assert.Equal("Pen:", Ctl<Label>(tab, "lblId").Text);
			Assert.Equal("Battery:", Ctl<Label>(tab, "lblBat").Text);
			Assert.Equal("Memory:", Ctl<Label>(tab, "lblMem").Text);
			Assert.False(Ctl<ComboBox>(tab, "cmbPowerOff").Enabled);
			Assert.Equal(-1, Ctl<ComboBox>(tab, "cmbPowerOff").SelectedIndex);
		}
	}
}
