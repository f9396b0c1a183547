// Stand-in for the Flash Player ActiveX control (AxShockwaveFlashObjects), which these machines
// lack. The movie cannot play here, so a one-line text box takes its place: Enter sends the typed
// text as the movie's FSCommand, with "" as its args, and clears the box.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxShockwaveFlashObjects
{
	public class _IShockwaveFlashEvents_FSCommandEvent
	{
		public string command;
		public string args;

		public _IShockwaveFlashEvents_FSCommandEvent(string command, string args)
		{
			this.command = command;
			this.args = args;
		}
	}

	public delegate void _IShockwaveFlashEvents_FSCommandEventHandler(object sender, _IShockwaveFlashEvents_FSCommandEvent e);

	public class AxShockwaveFlash : TextBox, ISupportInitialize
	{
		public event _IShockwaveFlashEvents_FSCommandEventHandler FSCommand;

		public AxHost.State OcxState { get; set; }
		public ContainerControl ContainingControl { get; set; }
		public string Movie { get; set; }

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter)
			{
				string command = Text;
				Text = "";
				if (FSCommand != null)
					FSCommand(this, new _IShockwaveFlashEvents_FSCommandEvent(command, ""));
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
