using System;
using System.Windows.Forms;

namespace Thinxoft.Library
{
	/// <summary>
	/// Swallows the right mouse button's down and up messages aimed inside a window, so that no
	/// right-click reaches the movies and opens their own context menu. Every other message
	/// passes, and so do right-clicks on a top-level window of the program's own: under Mono the
	/// tray icon is one, and its menu opens on them.
	/// </summary>
	public class RightMouseMessageFilter : IMessageFilter
	{
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_RBUTTONUP = 0x0205;

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg != WM_RBUTTONDOWN && m.Msg != WM_RBUTTONUP)
				return false;
			Control target = Control.FromHandle(m.HWnd);
			return target == null || target.Parent != null;
		}
	}
}
