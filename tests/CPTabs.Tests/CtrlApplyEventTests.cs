using System.Windows.Forms;
using Calbelia.Pen.LAPCP;
using Xunit;

namespace CPTabs.Tests
{
	public class CtrlApplyEventTests
	{
		[Fact]
		public void TwiceSubscribedHandlerRunsOnceAndApplyButtonFollows()
		{
			CtrlApplyEvent cae = new CtrlApplyEvent();
			cae.ctrlApply = new Button();
			cae.ctrlApply.Enabled = false;
			int n = 0;
			ApplyEventHandler handler = delegate { n++; };

			cae.SubscribeToApplyEvent(handler);
			cae.SubscribeToApplyEvent(handler);
			Assert.True(cae.ctrlApply.Enabled);
			Assert.True(cae.IsDirty);

			cae.ThrowEvent();
			Assert.Equal(1, n);
			Assert.False(cae.ctrlApply.Enabled);
			Assert.False(cae.IsDirty);

			// The handlers were cleared: a second apply with nothing pending runs nothing.
			cae.ThrowEvent();
			Assert.Equal(1, n);

			// A handler that removes itself through the event leaves changes pending with no
			// handlers: Apply runs nothing and still resets the flag and the button.
			cae.SubscribeToApplyEvent(handler);
			cae.ApplyEvent -= handler;
			cae.ThrowEvent();
			Assert.Equal(1, n);
			Assert.False(cae.ctrlApply.Enabled);
			Assert.False(cae.IsDirty);
		}
	}
}
