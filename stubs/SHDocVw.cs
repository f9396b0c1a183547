// Stand-in for Internet Explorer's automation object (SHDocVw), a separate browser window that
// these machines lack. It fetches nothing: while Visible, a plain window titled with the URL shows.
using System.Windows.Forms;

namespace SHDocVw
{
	public interface InternetExplorer
	{
		void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
		int Width { get; set; }
		int Height { get; set; }
		bool StatusBar { get; set; }
		bool MenuBar { get; set; }
		bool AddressBar { get; set; }
		int ToolBar { get; set; }
		bool Visible { get; set; }
	}

	public class InternetExplorerClass : InternetExplorer
	{
		private Form window = new Form();

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			window.Text = URL;
		}

		public int Width
		{
			get { return window.Width; }
			set { window.Width = value; }
		}

		public int Height
		{
			get { return window.Height; }
			set { window.Height = value; }
		}

		public bool StatusBar { get; set; }
		public bool MenuBar { get; set; }
		public bool AddressBar { get; set; }
		public int ToolBar { get; set; }

		public bool Visible
		{
			get { return window.Visible; }
			set { window.Visible = value; }
		}
	}
}
