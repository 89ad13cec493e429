using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CPTabs.Tests
{
	/// <summary>
	/// Base of the tab tests: clears the product's registry key before and after each test, and
	/// hosts a tab in a Form's TabPage as the control panel does.
	/// </summary>
	public abstract class TabTest : IDisposable
	{
		protected TabTest()
		{
			Clear();
		}

		public void Dispose()
		{
			Clear();
		}

		protected virtual void Clear()
		{
			Registry.CurrentUser.DeleteSubKeyTree(@"Software\Calbelia", false);
		}

		protected static T Host<T>(T tab) where T : UserControl
		{
			Form form = new Form();
			TabControl tabs = new TabControl();
			TabPage page = new TabPage(tab.Name);
			tab.Dock = DockStyle.Fill;
			page.Controls.Add(tab);
			tabs.TabPages.Add(page);
			form.Controls.Add(tabs);
			return tab;
		}

		protected static T Ctl<T>(Control tab, string name) where T : Control
		{
			return (T)tab.Controls[name];
		}

		/// <summary>
		/// Selects the item of that text, as the user does.
		/// </summary>
		protected static void Choose(Control tab, string name, string text)
		{
			ComboBox cmb = Ctl<ComboBox>(tab, name);
			int i = cmb.FindStringExact(text);
			Assert.NotEqual(-1, i);
			cmb.SelectedIndex = i;
		}

		protected static string Chosen(Control tab, string name)
		{
			return Ctl<ComboBox>(tab, name).Text;
		}
	}
}
