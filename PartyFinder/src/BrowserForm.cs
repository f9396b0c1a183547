/*
 * A borderless window that shows a web page in an embedded browser. It is moved by dragging its
 * dark top strip and faded out by its Hide link. The strip's mouse handlers share mouseDown and
 * the press offset. The Hide link arms the timer, whose ticks lower Opacity and then hide the form
 * and raise hidden.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NOW.Live;
using SHDocVw;

namespace PartyFinder2._0
{
	public class BrowserForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel windowTab;
		private System.Windows.Forms.Panel panelBase;
		private System.Windows.Forms.LinkLabel btnDisappear;
		private NOW.Live.ThinBrowser browser;
		private string url;
		private System.Windows.Forms.Timer anime;
		private bool dohide;
		private double count=1;
		private event System.EventHandler hiddenHandler;
		/// <summary>
		/// Raised after the fade finishes and the form is hidden, not when the form is closed.
		/// </summary>
		public event System.EventHandler hidden
		{
			add
			{
				hiddenHandler+=value;
			}
			remove
			{
				hiddenHandler-=value;
			}
		}

		public BrowserForm(string url,int width,int height)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.url=url;
			this.Width=width;
			this.Height=height;
			
			browser.DoNavigate(url);
			// The strip docked at the top serves as the title bar, since FormBorderStyle is None.
			this.windowTab.MouseDown+=new MouseEventHandler(this.Down);
			this.windowTab.MouseUp+=new MouseEventHandler(this.Up);
			this.windowTab.MouseMove+=new MouseEventHandler(this.DoMove);
		}
		private bool mouseDown = false;
		private int leftIndex,topIndex;
		public void Up(object sender,MouseEventArgs arg)
		{
			this.mouseDown=false;
		}
		
		/// <summary>
		/// Records where in the strip the left button went down; only that button starts a drag.
		/// </summary>
		public void Down(object sender,MouseEventArgs arg)
		{
			if(arg.Button==MouseButtons.Left)
			{
				this.mouseDown=true;
				this.leftIndex=arg.X;
				this.topIndex=arg.Y;
			}
		}
		
		/// <summary>
		/// Mouse coordinates are relative to the strip, which moves with the form, so the press
		/// point stays under the cursor: pressed at X=10 and reported at X=15, the form moves right
		/// 5 and the cursor is again at X=10.
		/// </summary>
		public void DoMove(object sender,MouseEventArgs arg)
		{
			if(mouseDown)
			{
				this.Left+=arg.X - leftIndex;
				this.Top+=arg.Y - topIndex;
			}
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
			this.windowTab = new System.Windows.Forms.Panel();
			this.btnDisappear = new System.Windows.Forms.LinkLabel();
			this.panelBase = new System.Windows.Forms.Panel();
			this.browser = new NOW.Live.ThinBrowser();
			this.anime = new System.Windows.Forms.Timer(this.components);
			this.windowTab.SuspendLayout();
			this.panelBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// windowTab
			// 
			this.windowTab.BackColor = System.Drawing.Color.DarkRed;
			this.windowTab.Controls.Add(this.btnDisappear);
			this.windowTab.Dock = System.Windows.Forms.DockStyle.Top;
			this.windowTab.Location = new System.Drawing.Point(0, 0);
			this.windowTab.Name = "windowTab";
			this.windowTab.Size = new System.Drawing.Size(578, 23);
			this.windowTab.TabIndex = 5;
			// 
			// btnDisappear
			// 
			this.btnDisappear.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnDisappear.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDisappear.LinkColor = System.Drawing.Color.White;
			this.btnDisappear.Location = new System.Drawing.Point(539, 0);
			this.btnDisappear.Name = "btnDisappear";
			this.btnDisappear.Size = new System.Drawing.Size(39, 23);
			this.btnDisappear.TabIndex = 1;
			this.btnDisappear.TabStop = true;
			this.btnDisappear.Text = "Hide";
			this.btnDisappear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.btnDisappear_LinkClicked);
			// 
			// panelBase
			// 
			this.panelBase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBase.Controls.Add(this.browser);
			this.panelBase.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBase.Location = new System.Drawing.Point(0, 23);
			this.panelBase.Name = "panelBase";
			this.panelBase.Size = new System.Drawing.Size(578, 500);
			this.panelBase.TabIndex = 6;
			// 
			// browser
			// 
			this.browser.AllowDrop = true;
			this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browser.Location = new System.Drawing.Point(0, 0);
			this.browser.Name = "browser";
			this.browser.Size = new System.Drawing.Size(576, 498);
			this.browser.TabIndex = 0;
			this.browser.URL = null;
			this.browser.RenderURL = true;
			// 
			// anime
			// 
			this.anime.Tick += new System.EventHandler(this.anime_Tick);
			// 
			// BrowserForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(578, 523);
			this.Controls.Add(this.panelBase);
			this.Controls.Add(this.windowTab);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "BrowserForm";
			this.Text = "RadioForm";
			this.Load += new System.EventHandler(this.RadioForm_Load);
			this.windowTab.ResumeLayout(false);
			this.panelBase.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void RadioForm_Load(object sender, System.EventArgs e)
		{
		}

		private void browser_Enter(object sender, System.EventArgs e)
		{
			
		}

		private void btnClose_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.Close();
		}

		internal void DoNavigate(string url,InternetExplorer ie)
		{
			object empty=null;
			ie.Navigate(url,ref empty,ref empty,ref empty,ref empty);
		}

		private void btnDisappear_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.anime.Enabled=true;
			this.dohide=true;
		}

		/// <summary>
		/// Nothing happens unless the Hide link armed the fade. Each tick sets Opacity to count and
		/// then lowers count by 0.1 (1, 0.9, 0.8 ...), and the first tick after count drops below
		/// zero ends the fade.
		/// </summary>
		private void anime_Tick(object sender, System.EventArgs e)
		{
			if(dohide)
			{
				if(this.count>=0)
				{
					this.Opacity = count;
					this.count-=0.1;
				}
				else
				{
					this.anime.Enabled=false;
					this.Hide();
					// Opacity goes back to 1 after hiding, so the next Show displays the form
					// fully opaque and a later fade starts again from 1.
					this.count=1;
					dohide=false;
					this.Opacity = count;
					if(hiddenHandler != null)
						hiddenHandler(this,new EventArgs());
				}
			}
		}
	}
}
