using System;
using System.Windows.Forms;

namespace Thinxoft.Library
{
	/// <summary>
	/// Swallows the right mouse button's down and up messages, so that no right-click reaches the
	/// movies and opens their own context menu. Every other message passes.
	/// </summary>
	public class RightMouseMessageFilter : IMessageFilter
	{
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_RBUTTONUP = 0x0205;

		public bool PreFilterMessage(ref Message m)
		{
			return m.Msg == WM_RBUTTONDOWN || m.Msg == WM_RBUTTONUP;
		}
	}
}
