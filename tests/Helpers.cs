using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono keeps to one thread per window: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PartyFinder.Tests
{
	/// Reaches the forms' private parts, and closes every window a test opened.
	public abstract class FormsTest : IDisposable
	{
		protected const string Site = "http://www.pellezo.example";

		protected static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		// Calls a protected Control method, such as OnClick, as the control's own events would.
		protected static void Raise(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		// Types a command into a movie's stand-in box and presses Enter.
		protected static void Send(Control flash, string command)
		{
			flash.Text = command;
			Raise(flash, "OnKeyDown", new KeyEventArgs(Keys.Enter));
		}

		protected static Form Window(string title)
		{
			return Application.OpenForms.Cast<Form>().Single(f => f.Visible && f.Text == title);
		}

		protected static void PumpUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!done() && DateTime.Now < end)
				Application.DoEvents();
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
		}
	}
}
