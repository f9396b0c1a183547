using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using NOW.Live;

namespace PartyFinder2._0
{
	/// <summary>
	/// Borderless, topmost ad window without a taskbar button. Its browser fills it, and SetAd
	/// shows an ad page in it.
	/// </summary>
	public class AdForm : System.Windows.Forms.Form
	{
		private NOW.Live.ThinBrowser browser;
		private System.ComponentModel.Container components = null;

		public AdForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The timer calls SetAd from a pool thread before the form was ever shown, so the
			// handle is made here, on the UI thread, for SetAd to Invoke onto.
			this.CreateHandle();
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
			this.browser = new NOW.Live.ThinBrowser();
			this.SuspendLayout();
			// 
			// browser
			// 
			this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.browser.Location = new System.Drawing.Point(0, 0);
			this.browser.Name = "browser";
			this.browser.Size = new System.Drawing.Size(300, 250);
			this.browser.TabIndex = 0;
			// 
			// AdForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(300, 250);
			this.Controls.Add(this.browser);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "AdForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "AdForm";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Navigates the browser to url and shows the form, on the UI thread whatever thread
		/// calls it.
		/// </summary>
		public void SetAd(string url)
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new Action<string>(SetAd), new object[]{url});
				return;
			}
			browser.URL=url;
			this.Show();
		}
	}
}
