using System;
using System.Windows.Forms;
using Thinxoft.Library;
using Xunit;

namespace PartyFinder.Tests
{
	public class LibraryTests : FormsTest
	{
		[Fact]
		public void RightMouseFilterSwallowsRightButtonOnly()
		{
			RightMouseMessageFilter filter = new RightMouseMessageFilter();
			Message down = Message.Create(IntPtr.Zero, 0x0204, IntPtr.Zero, IntPtr.Zero);
			Message up = Message.Create(IntPtr.Zero, 0x0205, IntPtr.Zero, IntPtr.Zero);
			Message left = Message.Create(IntPtr.Zero, 0x0201, IntPtr.Zero, IntPtr.Zero);

			Assert.True(filter.PreFilterMessage(ref down));
			Assert.True(filter.PreFilterMessage(ref up));
			Assert.False(filter.PreFilterMessage(ref left));
		}
	}
}
