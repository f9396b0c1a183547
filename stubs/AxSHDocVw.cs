// Stand-in for Internet Explorer's WebBrowser ActiveX control (AxSHDocVw), which these machines
// lack. It fetches nothing: a navigation shows the page's URL as the control's text.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
	}

	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

	public class AxWebBrowser : Label, ISupportInitialize
	{
		private class Page : mshtml.IHTMLDocument2
		{
		}

		private object document;

		public event EventHandler DownloadBegin;
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

		public AxWebBrowser()
		{
			TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		}

		public AxHost.State OcxState { get; set; }

		public bool Busy
		{
			get { return false; }
		}

		public object Document
		{
			get { return document; }
		}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			if (DownloadBegin != null)
				DownloadBegin(this, EventArgs.Empty);
			Text = URL;
			document = new Page();
			if (DocumentComplete != null)
				DocumentComplete(this, new DWebBrowserEvents2_DocumentCompleteEvent());
		}

		// A click on the page counts as a click on the control that holds it.
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (Parent != null)
				InvokeOnClick(Parent, e);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
