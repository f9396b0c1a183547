/*
 * A borderless, always-on-top panel that plays a Flash menu movie and turns its FSCommand calls
 * into actions. Most actions open a new Internet Explorer window on a page under baseUrl through
 * DoNavigate, sized 800 by 600 with the address bar, menu bar, status bar and toolbar turned off.
 * The radio action instead reuses one BrowserForm. PartyForm calls the same internal methods from
 * its tray menu.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NOW.Live;
using SHDocVw;
using Thinxoft.Library;

namespace PartyFinder2._0
{
	public partial class MenuForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private AxShockwaveFlashObjects.AxShockwaveFlash flash;
		private SHDocVw.InternetExplorerClass ie;
		private BrowserForm radioIE;
		/// <summary>
		/// Every page address is this prefix plus a path, so the paths passed in begin with a
		/// slash.
		/// </summary>
		internal string baseUrl = "http://www.pellezo.example";
		private System.ComponentModel.Container components = null;

		public MenuForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// The movie is loaded from the ui folder next to the executable, so it must ship with
			// the program.
			flash.Movie="file:///" + Application.StartupPath +"/ui/menuui.swf";
			flash.FSCommand+=new AxShockwaveFlashObjects._IShockwaveFlashEvents_FSCommandEventHandler(flash_FSCommand);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MenuForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.flash = new AxShockwaveFlashObjects.AxShockwaveFlash();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.flash)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.flash);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 250);
			this.panel1.TabIndex = 0;
			// 
			// flash
			// 
			this.flash.ContainingControl = this;
			this.flash.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flash.Enabled = true;
			this.flash.Location = new System.Drawing.Point(0, 0);
			this.flash.Name = "flash";
			this.flash.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("flash.OcxState")));
			this.flash.Size = new System.Drawing.Size(198, 248);
			this.flash.TabIndex = 0;
			// 
			// MenuForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 250);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MenuForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MenuForm";
			this.TopMost = true;
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.flash)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void flash_FSCommand(object sender, AxShockwaveFlashObjects._IShockwaveFlashEvents_FSCommandEvent e)
		{
			// Each command of the menu movie is the name of the method it calls, in lower case.
			// Commands are matched case-insensitively, and unknown commands are ignored.
			switch(e.command.ToLower())
			{
				case "showradio":
					ShowRadio();
					break;
				case "findparties":
					FindParties();
					break;
				case "findclubs":
					FindClubs();
					break;
				case "findpictures":
					FindPictures();
					break;
				case "registerparty":
					RegisterParty();
					break;
				case "suggestclub":
					SuggestClub();
					break;
				// Hides the panel only; the object stays alive, and PartyForm's menu command shows
				// it again.
				case "close":
					this.Hide();
					break;
				default:
					break;
			}
		}

		internal void xIE_BeforeNavigate2(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel)
		{

		}

		/// <summary>
		/// Creates the radio window once, at 358 by 277, and shows that same instance on later
		/// requests; its fade hides the window rather than closing it, so the stored instance can
		/// be shown again.
		/// </summary>
		internal void ShowRadio()
		{
			if(radioIE!=null)
				radioIE.Show();
			else
			{
				radioIE = new BrowserForm(baseUrl +"/cl/radio/appradioform.aspx",358,277);
				radioIE.Show();
			}
		}


		/// <summary>
		/// The new browser is not yet visible, so callers can size it and set its bars before
		/// showing it. Passing one null variable by ref fills all four optional Navigate arguments.
		/// For example, "/cl/events/whatshappening.aspx" becomes baseUrl followed by that path.
		/// </summary>
		internal InternetExplorerClass DoNavigate(String url)
		{
			InternetExplorerClass ie = new InternetExplorerClass();
			Object empty=null;
			ie.Navigate(baseUrl +url,ref empty,ref empty,ref empty,ref empty);
			return ie;
		}

		internal void RegisterParty()
		{
			InternetExplorer ie = DoNavigate("/cl/events/communitycalendar.aspx");
			ie.Width=800;
			ie.Height=600;
			ie.StatusBar=false;
			ie.MenuBar=false;
			ie.AddressBar=false;
			ie.Visible=true;
			ie.ToolBar=0;
		}

		internal void SuggestClub()
		{
			InternetExplorer ie = DoNavigate("/cl/locations/addlocation.aspx");
			ie.Width=800;
			ie.Height=600;
			ie.StatusBar=false;
			ie.MenuBar=false;
			ie.AddressBar=false;
			ie.Visible=true;
			ie.ToolBar=0;
		}

		internal void FindParties()
		{
			InternetExplorer ie = DoNavigate("/cl/events/whatshappening.aspx");
			ie.Width=800;
			ie.Height=600;
			ie.StatusBar=false;
			ie.MenuBar=false;
			ie.AddressBar=false;
			ie.ToolBar=0;
			ie.Visible=true;
		}

		internal void FindClubs()
		{
			InternetExplorer ie = DoNavigate("/cl/locations/browselocation.aspx");
			ie.Width=800;
			ie.Height=600;
			ie.StatusBar=false;
			ie.MenuBar=false;
			ie.AddressBar=false;
			ie.ToolBar=0;
			ie.Visible=true;
		}

		internal void FindPictures()
		{
			InternetExplorer ie = DoNavigate("/cl/pictures/findpics.aspx?app=partyfinder");
			ie.Width=800;
			ie.Height=600;
			ie.StatusBar=false;
			ie.MenuBar=false;
			ie.AddressBar=false;
			ie.ToolBar=0;
			ie.Visible=true;
		}
		
	}
}
