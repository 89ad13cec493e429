/*
 * Tests the Download tab against the stored settings it reads when it is built. A choice only
 * counts as saved if a fresh `Download` picks it up after `ThrowEvent`. The tests also cover the
 * three-state warning box, the button's link to the connection state, and the check on the input
 * folder. Building a new tab after `ThrowEvent` is the way to read back what was stored.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Calbelia.Pen.LAPCP;
using Calbelia.Pen.Utils;
using Xunit;

namespace CPTabs.Tests
{
	public class DownloadTests : TabTest
	{
		[Fact]
		public void ChoicesRoundTripThroughApply()
		{
			CtrlApplyEvent cae = new CtrlApplyEvent();
			Download tab = Host(new Download());
			tab.CAE = cae;
			Choose(tab, "cmbAtConn", "Ask me first");
			Choose(tab, "cmbAtDown", "Remove them from the pen");
			Ctl<CheckBox>(tab, "chbWarnMsgs").Checked = false;
			cae.ThrowEvent();

			// A second tab, built after Apply, shows the combo and check states it loaded, not the
			// ones set on the first tab.
			tab = Host(new Download());
			Assert.Equal("Ask me first", Chosen(tab, "cmbAtConn"));
			Assert.Equal("Remove them from the pen", Chosen(tab, "cmbAtDown"));
			Assert.Equal(CheckState.Unchecked, Ctl<CheckBox>(tab, "chbWarnMsgs").CheckState);

			tab.CAE = cae;
			// Going back to checked after unchecked shows that a checked box is stored too, not
			// only an unchecked one.
			Ctl<CheckBox>(tab, "chbWarnMsgs").Checked = true;
			cae.ThrowEvent();
			Assert.Equal(CheckState.Checked, Ctl<CheckBox>(Host(new Download()), "chbWarnMsgs").CheckState);
		}

		[Fact]
		public void ShownMessagesStartIndeterminate()
		{
			// A stored value of 0 must load as the third, indeterminate state, so the box has to
			// be three-state.
			LRegManager.SetValue(LRegManager.RegEnum.SHOW_DOWNLOAD_MESSAGE, 0);
			CheckBox chb = Ctl<CheckBox>(Host(new Download()), "chbWarnMsgs");
			Assert.True(chb.ThreeState);
			Assert.Equal(CheckState.Indeterminate, chb.CheckState);
		}

		[Fact]
		public void DownloadButtonFollowsThePenAndReachesThePenManager()
		{
			Download tab = Host(new Download());
			Button cmd = Ctl<Button>(tab, "cmdDownload");
			tab.UpdateButton(false);
			Assert.False(cmd.Enabled);
			tab.UpdateButton(true);
			Assert.True(cmd.Enabled);

			// The click's only visible effect here is the console line "PenManager: Download". The
			// `finally` block puts the real writer back and closes the form even if the click
			// throws.
			TextWriter stdout = Console.Out;
			StringWriter log = new StringWriter();
			Console.SetOut(log);
			// A button clicks only where its window is shown, as the control panel's is.
			tab.ParentForm.Show();
			try
			{
				cmd.PerformClick();
			}
			finally
			{
				Console.SetOut(stdout);
				tab.ParentForm.Close();
			}
			Assert.Contains("PenManager: Download", log.ToString());
		}

		[Fact]
		public void InputFolderMustExist()
		{
			// A random name under the temp folder gives a folder that exists only while this test
			// holds it. `Check` is true while it exists and false once it is deleted.
			string sDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(sDir);
			LRegManager.SetValue(LRegManager.RegEnum.APP_INPUT_FOLDER, sDir);
			Assert.True(UserSetup.Check());

			Directory.Delete(sDir);
			Assert.False(UserSetup.Check());
		}
	}
}
