using System;
using System.Windows.Forms;
using EvvaNor.Controls.Library;

namespace EvvaNor.Example
{
	/// Shows an ImageButton on the image file named on the command line, and writes a line each
	/// time its image or its button is clicked.
	class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Form form = new Form();
			ImageButton button = new ImageButton();
			button.Dock = DockStyle.Fill;
			button.Image = args[0];
			button.imageClicked += delegate(object sender, EventArgs e)
			{
				Console.WriteLine("imageClicked from " + sender.GetType().FullName);
			};
			form.Controls.Add(button);
			Application.Run(form);
		}
	}
}
