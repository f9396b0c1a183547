/*
 * Starts the program and runs its main bar, a small always-on-top Flash strip in the bottom-right
 * corner of the primary screen. A tray icon's context menu offers the same site actions. Main
 * builds the form into the static pf, creates the ad form and a half-hourly timer, then runs the
 * message loop on pf. Tray items and the strip's "menu" command both go through the single
 * MenuForm mf, so they share its base address and its radio window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using Thinxoft.Library;
using NOW.Live;
using SHDocVw;

namespace PartyFinder2._0
{
	public partial class PartyForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created along with this form and reused for the life of the program.
		/// </summary>
		private MenuForm mf = new MenuForm();
		private AxShockwaveFlashObjects.AxShockwaveFlash flash;
		private System.Windows.Forms.Panel panel1;
		private static PartyForm pf;
		internal System.Windows.Forms.ContextMenu ctxMenu;
		private System.Windows.Forms.MenuItem menuItem4;
		internal System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		internal System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private static AdForm ads;
		
		public PartyForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			flash.Movie="file:///" + Application.StartupPath +"/ui/mainui.swf";
			flash.FSCommand+=new AxShockwaveFlashObjects._IShockwaveFlashEvents_FSCommandEventHandler(flash_FSCommand);
			mf.Left=Screen.PrimaryScreen.WorkingArea.Right - mf.Width-1;
			// Places the menu right-aligned one pixel in from the screen edge and directly above
			// this bar. With a working-area bottom of 1040, a bar height of 51 and a menu height
			// of 250, Top is 1040-51-250+1 = 740.
			mf.Top=Screen.PrimaryScreen.WorkingArea.Bottom - this.Height - mf.Height+ 1;
		}

		/// <summary>
		/// Windows Forms and the hosted Flash and browser ActiveX controls need a single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			pf = new PartyForm();
			pf.Left=Screen.PrimaryScreen.WorkingArea.Right - pf.Width;
			pf.Top=Screen.PrimaryScreen.WorkingArea.Bottom - pf.Height;
			
			Application.AddMessageFilter(new Thinxoft.Library.RightMouseMessageFilter() );
			ads = new AdForm();
			ads.Top=Screen.PrimaryScreen.WorkingArea.Bottom - ads.Height;
			ads.Left=Screen.PrimaryScreen.WorkingArea.Right - ads.Width;
			System.Timers.Timer timer = new System.Timers.Timer();
			// 1,800,000 ms is 30 minutes, so the ad page is requested every half hour, first after
			// one full interval rather than at startup.
			timer.Interval=1800000;
			timer.Elapsed+=new ElapsedEventHandler(adTimer_Elapsed);
			timer.Start();
			Application.Run(pf);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PartyForm));
			this.flash = new AxShockwaveFlashObjects.AxShockwaveFlash();
			this.panel1 = new System.Windows.Forms.Panel();
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.ctxMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.flash)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// flash
			// 
			this.flash.ContainingControl = this;
			this.flash.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flash.Enabled = true;
			this.flash.Location = new System.Drawing.Point(0, 0);
			this.flash.Name = "flash";
			this.flash.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("flash.OcxState")));
			this.flash.Size = new System.Drawing.Size(198, 48);
			this.flash.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.flash);
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(200, 50);
			this.panel1.TabIndex = 1;
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenu = this.ctxMenu;
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "Party Finder";
			this.notifyIcon.Visible = true;
			// 
			// ctxMenu
			// 
			this.ctxMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.menuItem4,
																					this.menuItem2,
																					this.menuItem6,
																					this.menuItem5,
																					this.menuItem9,
																					this.menuItem7,
																					this.menuItem10,
																					this.menuItem14,
																					this.menuItem11,
																					this.menuItem12,
																					this.menuItem13,
																					this.menuItem8,
																					this.menuItem15,
																					this.menuItem16,
																					this.menuItem17,
																					this.menuItem3});
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 0;
			this.menuItem4.Text = "Show Party Finder";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "Enhanced Browser";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 2;
			this.menuItem6.Text = "Radio";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 3;
			this.menuItem5.Text = "-";
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 4;
			this.menuItem9.Text = "What\'s Happening Tonight";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 5;
			this.menuItem7.Text = "Find a Club";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 6;
			this.menuItem10.Text = "Find Pictures";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 7;
			this.menuItem14.Text = "-";
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 8;
			this.menuItem11.Text = "Register a Party";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 9;
			this.menuItem12.Text = "Suggest a Club";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 10;
			this.menuItem13.Text = "-";
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 11;
			this.menuItem8.Text = "Login to pelleZo.com";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 12;
			this.menuItem15.Text = "Join pelleZo.com";
			this.menuItem15.Click += new System.EventHandler(this.menuItem15_Click);
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 13;
			this.menuItem16.Text = "Entrer pelleZo.com as Guest";
			this.menuItem16.Click += new System.EventHandler(this.menuItem16_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 14;
			this.menuItem17.Text = "-";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 15;
			this.menuItem3.Text = "Close";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// PartyForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(201, 51);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PartyForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Party Finder";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.flash)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void flash_FSCommand(object sender, AxShockwaveFlashObjects._IShockwaveFlashEvents_FSCommandEvent e)
		{
			switch(e.command.ToLower())
			{
				// Hides both windows without exiting; the tray icon keeps the program running, and
				// its first menu item shows the bar again.
				case "close":
					mf.Hide();
					this.Hide();
					break;
				case "menu":
					mf.Show();
					break;
				default:
					break;
			}
		}

		private static void adTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			ads.SetAd("http://www.pellezo.example/cl/advertisements/adform.aspx");
		}

		private void menuItem4_Click(object sender, EventArgs e)
		{
			this.Show();
		}

		private void menuItem2_Click(object sender, EventArgs e)
		{
			// Opens the site's home page in the program's own browser window.
			BrowserForm bf = new BrowserForm(mf.baseUrl,800,600);
			bf.Show();
		}

		private void menuItem6_Click(object sender, EventArgs e)
		{
			mf.ShowRadio();
		}

		private void menuItem9_Click(object sender, EventArgs e)
		{
			mf.FindParties();
		}

		private void menuItem7_Click(object sender, EventArgs e)
		{
			mf.FindClubs();
		}

		private void menuItem10_Click(object sender, EventArgs e)
		{
			mf.FindPictures();
		}

		private void menuItem11_Click(object sender, EventArgs e)
		{
			mf.RegisterParty();
		}

		private void menuItem12_Click(object sender, EventArgs e)
		{
			mf.SuggestClub();
		}

		/// <summary>
		/// These site pages keep the browser's default bars and height, unlike the MenuForm
		/// actions, which turn the bars off.
		/// </summary>
		private void menuItem8_Click(object sender, EventArgs e)
		{
			InternetExplorer ie = mf.DoNavigate("/cl/login/default.aspx");
			ie.Width = 800;
			ie.Visible = true;
		}

		private void menuItem15_Click(object sender, EventArgs e)
		{
			InternetExplorer ie = mf.DoNavigate("/registration/register.aspx");
			ie.Width = 800;
			ie.Visible = true;
		}

		private void menuItem16_Click(object sender, EventArgs e)
		{
			// Passes a fixed guest user name and password to the login page in the query string.
			InternetExplorer ie = mf.DoNavigate(string.Format("/cl/login/login.aspx?username={0}&password={1}", "guest@pellezo.example", "GUEST_PASSWORD"));
			ie.Visible = true;
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			// The tray icon is hidden first so that it does not stay in the notification area
			// after the process ends.
			notifyIcon.Visible = false;
			Application.Exit();
		}		
	}
}
