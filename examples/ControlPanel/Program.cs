// The library's example: does the control panel's part with the four tabs and no more.
// Start: ControlPanel.exe [PENID BATTERY FREEBYTES USEDBYTES AUTOPOWEROFF]; with no arguments
// the pen is not connected.
using System;
using System.Windows.Forms;
using Calbelia.Pen.LAPCP;
using CPTabs;

namespace ControlPanel
{
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Form form = new Form();
			form.Text = "Pen Control Panel";
			form.ClientSize = new System.Drawing.Size(440, 370);

			CtrlApplyEvent CAE = new CtrlApplyEvent();
			CAE.ctrlApply = new Button();
			CAE.ctrlApply.Text = "Apply";
			CAE.ctrlApply.Enabled = false;
			CAE.ctrlApply.Location = new System.Drawing.Point(350, 338);
			CAE.ctrlApply.Click += delegate { CAE.ThrowEvent(); };

			Status status = new Status();
			Download download = new Download();
			Export export = new Export();
			Icr icr = new Icr();
			status.CAE = download.CAE = export.CAE = icr.CAE = CAE;
			status.SetAutoPowerOff = delegate(short nAPO) { Console.WriteLine("Auto power off: " + nAPO); };

			TabControl tabs = new TabControl();
			tabs.Size = new System.Drawing.Size(440, 330);
			foreach (UserControl tab in new UserControl[] { status, download, export, icr })
			{
				TabPage page = new TabPage(tab.Name);
				tab.Dock = DockStyle.Fill;
				page.Controls.Add(tab);
				tabs.TabPages.Add(page);
			}
			form.Controls.Add(tabs);
			form.Controls.Add(CAE.ctrlApply);

			bool bConnected = (args.Length == 5);
			if (bConnected)
				status.UpdateStatus(true, args[0], long.Parse(args[1]), long.Parse(args[2]), long.Parse(args[3]), long.Parse(args[4]));
			else
				status.UpdateStatus(false, "", 0, 0, 0, 0);
			download.UpdateButton(bConnected);
			form.Load += delegate { export.UpdateConfig(); };

			Application.Run(form);
		}
	}
}
