/*
 * Checks the right-button message filter, ThinBrowser's URL setter and its render switch, and
 * ImageButton's click routing. Counted wires a fresh ThinBrowser to the begun and completed
 * counters, which the browser tests read after each URL assignment to tell whether a navigation
 * started and finished.
 */
using System;
using System.Windows.Forms;
using EvvaNor.Controls.Library;
using NOW.Live;
using Thinxoft.Library;
using Xunit;

namespace PartyFinder.Tests
{
	public class LibraryTests : FormsTest
	{
		private int begun, completed;

		private ThinBrowser Counted()
		{
			ThinBrowser browser = new ThinBrowser();
			browser.documentBegin += delegate { begun++; };
			browser.documentComplete += delegate { completed++; };
			return browser;
		}

		[Fact]
		public void RightMouseFilterSwallowsRightClicksInsideAWindowOnly()
		{
			RightMouseMessageFilter filter = new RightMouseMessageFilter();
			Form window = new Form();
			TextBox movie = new TextBox();
			window.Controls.Add(movie);
			// Reading Handle creates each control's window, so the filter's Control.FromHandle can
			// find it. The box has a parent, so its right-button messages are swallowed, while the
			// form is top-level and its right-button up passes.
			Message down = Message.Create(movie.Handle, 0x0204, IntPtr.Zero, IntPtr.Zero);
			Message up = Message.Create(movie.Handle, 0x0205, IntPtr.Zero, IntPtr.Zero);
			Message left = Message.Create(movie.Handle, 0x0201, IntPtr.Zero, IntPtr.Zero);
			Message onTopLevel = Message.Create(window.Handle, 0x0205, IntPtr.Zero, IntPtr.Zero);

			Assert.True(filter.PreFilterMessage(ref down));
			Assert.True(filter.PreFilterMessage(ref up));
			Assert.False(filter.PreFilterMessage(ref left));
			Assert.False(filter.PreFilterMessage(ref onTopLevel));
			window.Dispose();
		}

		[Fact]
		public void SettingUrlNavigatesUnlessNullOrEmpty()
		{
			ThinBrowser browser = Counted();
			// Null and empty are both expected to be ignored: no event fires, no document exists,
			// and the getter returns an empty string.
			browser.URL = null;
			browser.URL = "";
			Assert.Equal("", browser.URL);
			Assert.Equal(0, begun + completed);
			Assert.Null(browser.Document);

			browser.URL = "http://example.test/";
			Assert.Equal(1, begun);
			Assert.Equal(1, completed);
			Assert.NotNull(browser.Document);
		}

		[Fact]
		public void UnloadResourcesStopsTheUrlSetterOnlyUntilRenderingIsTurnedOn()
		{
			ThinBrowser browser = Counted();
			try
			{
				// UnloadResources is called on the type, so its effect is not tied to this
				// browser; the finally below turns rendering back on even when an assertion fails.
				ThinBrowser.UnloadResources();
				browser.URL = "http://example.test/";
				Assert.Equal("http://example.test/", browser.URL);
				Assert.Equal(0, completed);
				browser.DoNavigate();
				Assert.Equal(1, completed);

				browser.RenderURL = true;
				browser.URL = "http://example.test/2";
				Assert.Equal(2, completed);
			}
			finally
			{
				browser.RenderURL = true;
			}
		}

		[Fact]
		public void ImageButtonShowsItsImageAndRaisesImageClicked()
		{
			ImageButton button = new ImageButton();
			ThinBrowser browser = (ThinBrowser)button.Controls[1];
			object sender = null;
			button.imageClicked += delegate(object s, EventArgs e) { sender = s; };

			button.Image = "/tmp/picture.png";
			Assert.Equal("file:////tmp/picture.png", browser.Controls[0].Text);
			Raise(browser.Controls[0], "OnClick", EventArgs.Empty);
			Assert.Same(browser, sender);
			Raise(button.Controls[0], "OnClick", EventArgs.Empty);
			Assert.Same(button.Controls[0], sender);
		}
	}
}
