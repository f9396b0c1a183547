/*
 * Shows an image file in a ThinBrowser that fills the control, with a button docked along the
 * bottom. A click on either one raises imageClicked. Setting Image points the browser at a file
 * URL built from the path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvvaNor.Controls.Library
{
	/// <summary>
	/// Summary description for imageButton.
	/// </summary>
	public class ImageButton : System.Windows.Forms.UserControl
	{
		
		private System.ComponentModel.Container components = null;

		public event System.EventHandler imageClicked;
		private System.Windows.Forms.Button btnClick;
		private NOW.Live.ThinBrowser thinBrowser;
		/// <summary>
		/// Only the Image setter navigates, so this default is not displayed until Image is
		/// assigned.
		/// </summary>
		private string image="white.jpg";

		public ImageButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public string Image
		{
			get
			{
				return image;
			}
			set
			{
				image=value;
				thinBrowser.DoNavigate("file:///" +image);
			}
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
		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.thinBrowser = new NOW.Live.ThinBrowser();
			this.btnClick = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// thinBrowser
			// 
			this.thinBrowser.AllowDrop = true;
			this.thinBrowser.Cursor = System.Windows.Forms.Cursors.Hand;
			this.thinBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.thinBrowser.Location = new System.Drawing.Point(0, 0);
			this.thinBrowser.Name = "thinBrowser";
			this.thinBrowser.Size = new System.Drawing.Size(205, 165);
			this.thinBrowser.TabIndex = 0;
			this.thinBrowser.URL = null;
			this.thinBrowser.RenderURL = true;
			this.thinBrowser.Click += new System.EventHandler(this.pictureBox_Click);
			// 
			// btnClick
			// 
			this.btnClick.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btnClick.Location = new System.Drawing.Point(0, 142);
			this.btnClick.Name = "btnClick";
			this.btnClick.Size = new System.Drawing.Size(205, 23);
			this.btnClick.TabIndex = 0;
			this.btnClick.Text = "any";
			this.btnClick.Click += new System.EventHandler(this.pictureBox_Click);
			this.Controls.Add(this.btnClick);
			this.Controls.Add(this.thinBrowser);
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "ImageButton";
			this.Size = new System.Drawing.Size(205, 165);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Clicks on thinBrowser and on btnClick reach here, and the sender passed on is the one
		/// clicked, not this control.
		/// </summary>
		private void pictureBox_Click(object sender, System.EventArgs e)
		{
			if (imageClicked != null)
				imageClicked(sender, e);
		}
	}
}
