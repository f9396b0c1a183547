using System;
using AxSHDocVw;
using mshtml;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NOW.Live
{
	/// Thin Browser
	/// 
	/// Purpose: To provide a thin browser control ideal
	/// for rendering dynamic XHTML documents.

	/// public propreties
	///		RenderURL (get, set)
	///		URL (get, set)
	///		Document	//the DHTML Document
	 
	///	public methods
	///		DoNavigate()
	///		DoNavigate(string url)
	///		UnloadResources()
	
	///	public events
	///		documentComplete
	///		documentBegin

	///	required assemblies
	///		axshdocvw.dll (AxInterop.SHDocVw.dll)
	///		mshtml.dll (Interop.mshtml.dll)

	/// required imports
	///		SHDocVw
	///		mshtml

	public class ThinBrowser : System.Windows.Forms.UserControl
	{


		#region variables
		private System.ComponentModel.Container components = null;

		private string url;
		public event System.EventHandler documentComplete;
		public event System.EventHandler documentBegin;
		AxSHDocVw.AxWebBrowser browser;
		/// <summary>
		/// Static, so shared by every ThinBrowser: RenderURL or UnloadResources on one instance
		/// affects all, and each ImageButton sets it back to true.
		/// </summary>
		private static bool render=true;
		#endregion variables

		#region public propreties
		/// purpose: returns the DHTML Document
		/// access:  get only
		/// type:    IHTMLDocument2

		public IHTMLDocument2 Document
		{
			get
			{
				// A null Document casts to null; a non-HTML document throws InvalidCastException.
				return (IHTMLDocument2)browser.Document;
			}
		}
		/// purpose: Disables or Enables Backend URL Resources
		/// access:  Unload Function Only (when application is close or not in use)
		/// type:    (void)

		public static void UnloadResources()
		{
			// Only the URL setter checks this flag; DoNavigate still navigates.
			render=false;
		}

		/// purpose: gets or sets a custom render mode to improve performance when needed.
		/// access:  get, set
		/// type:    bool
		/// Note: Use this property to improve performance when needed

		public bool RenderURL
		{
			set
			{
				render=value;
			}
			get
			{
				return render;
			}
		}

		/// purpose: sets or gets the current DHTML URL
		/// access:  get, set
		/// type:    string
		/// Note: RenderURL must be enabled for this to work correctly and
		/// not be in a busy state
  
		public string URL
		{
			set
			{
				url=value;
				// The value is stored either way; only a non-null, non-empty value navigates, and
				// only while render is on.
				if (url!=null && url!="" && render==true)
				{
					DoNavigate(url);
				}
			}
			get
			{
				return url;
			}
		}
		#endregion public properties

		#region public methods
		public void DoNavigate()
		{
			if (url!=null)
			{
				object TargetFrameName=null;
				object PostData=null;
				object Headers=null;
				object Flags=null;
				browser.Navigate(url,ref Flags,ref TargetFrameName, ref PostData,ref Headers);
			}
		}

		/// purpose: Navigate to a new Page

		public void DoNavigate(string url)
		{
			
			// The url parameter hides the field, so URL keeps its old value. A navigation
			// requested while busy is silently dropped.
			if (browser.Busy==false)
			{
				object TargetFrameName=null;
				object PostData=null;
				object Headers=null;
				object Flags=null;
				browser.Navigate(url,ref Flags,ref TargetFrameName, ref PostData,ref Headers);
			}
		}

		public ThinBrowser()
		{
			InitializeComponent();
			// Resize is hooked only after InitializeComponent sets Size, so the first sizing
			// happens here. With the (-5,-5) offset the browser overhangs by 18, e.g. 434x255
			// gives 457x278, clipping its edges.
			browser.Width=this.Width+23;
			browser.Height=this.Height+23;
			browser.DocumentComplete+= new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.browser_DocumentComplete);
			browser.DownloadBegin+=new System.EventHandler(this.browser_DownloadBegin);
		}
		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion public methods

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ThinBrowser));
			this.browser = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.browser)).BeginInit();
			this.SuspendLayout();
			// 
			// browser
			// 
			this.browser.Enabled = true;
			this.browser.Location = new System.Drawing.Point(-5, -5);
			this.browser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browser.OcxState")));
			this.browser.Size = new System.Drawing.Size(382, 222);
			this.browser.TabIndex = 0;
			// 
			// ThinBrowser
			// 
			this.AllowDrop = true;
			this.Controls.Add(this.browser);
			this.Name = "ThinBrowser";
			this.Size = new System.Drawing.Size(434, 255);
			this.Resize += new System.EventHandler(this.DoResize);
			((System.ComponentModel.ISupportInitialize)(this.browser)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void DoResize(object sender, System.EventArgs e)
		{
			browser.Width=this.Width+23;
			browser.Height=this.Height+23;
		}
		
		private void browser_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			if(documentComplete!=null)
				documentComplete(this,new EventArgs());
		}

		private void browser_DownloadBegin(object sender, System.EventArgs e)
		{
			if(documentBegin!=null)
				documentBegin(this,new EventArgs());
		}

	}
}
