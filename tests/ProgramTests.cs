/*
 * Drives the party finder's forms the way a user would: Send types a command into a movie's box
 * and presses Enter, Tray clicks a tray menu item by its text, and Window finds a page window by
 * its title, which is the page's URL. Private parts are read by field name through Field, so
 * renaming a field breaks these tests. Each test builds its own forms, and FormsTest.Dispose
 * closes any that are left open.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using PartyFinder2._0;
using Xunit;

namespace PartyFinder.Tests
{
	public class ProgramTests : FormsTest
	{
		private static void Tray(PartyForm pf, string item)
		{
			// Single throws unless exactly one item has this text, so the item texts must match
			// exactly.
			Field<ContextMenu>(pf, "ctxMenu").MenuItems.Cast<MenuItem>().Single(m => m.Text == item).PerformClick();
		}

		private static BrowserForm[] BrowserForms()
		{
			return Application.OpenForms.OfType<BrowserForm>().ToArray();
		}

		[Fact]
		public void StartLoadsResourcesAndMovieAndPlacesTheMenuAboveTheBar()
		{
			PartyForm pf = new PartyForm();
			System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
			MenuForm mf = Field<MenuForm>(pf, "mf");

			Assert.NotNull(pf.Icon);
			Assert.NotNull(Field<NotifyIcon>(pf, "notifyIcon").Icon);
			Assert.EndsWith("/ui/mainui.swf", Field<AxShockwaveFlash>(pf, "flash").Movie);
			// As a worked case, a 1024 by 768 working area puts the menu at left 823 and top 468.
			Assert.Equal(area.Right - 201, mf.Left);
			Assert.Equal(area.Bottom - 300, mf.Top);
			pf.Dispose();
		}

		[Fact]
		public void BarCommandsShowAndHideTheMenuAndTheTrayShowsTheBarAgain()
		{
			PartyForm pf = new PartyForm();
			MenuForm mf = Field<MenuForm>(pf, "mf");
			AxShockwaveFlash flash = Field<AxShockwaveFlash>(pf, "flash");
			pf.Show();

			// An unknown command must leave the menu hidden.
			Send(flash, "dance");
			Assert.False(mf.Visible);
			Send(flash, "MENU");
			Assert.True(mf.Visible);
			Send(flash, "Close");
			Assert.False(mf.Visible);
			Assert.False(pf.Visible);

			Tray(pf, "Show Party Finder");
			Assert.True(pf.Visible);
			Assert.False(mf.Visible);
			pf.Dispose();
		}

		[Fact]
		public void TrayPageItemsOpenTheSitePagesInABrowserWindow()
		{
			PartyForm pf = new PartyForm();

			// Page windows are found by their title, the navigated URL, and the size checked is
			// that window's.
			Tray(pf, "Find a Club");
			Assert.Equal(new System.Drawing.Size(800, 600), Window(Site + "/cl/locations/browselocation.aspx").Size);
			Tray(pf, "Login to pelleZo.com");
			Assert.Equal(800, Window(Site + "/cl/login/default.aspx").Width);
			pf.Dispose();
		}

		[Fact]
		public void RadioOpensOneBrowserFormAndShowsItAgain()
		{
			PartyForm pf = new PartyForm();

			Tray(pf, "Radio");
			BrowserForm radio = BrowserForms().Single();
			Assert.Equal(Site + "/cl/radio/appradioform.aspx", Field<string>(radio, "url"));
			Assert.Equal(new System.Drawing.Size(358, 277), radio.Size);
			Assert.True(radio.Visible);

			radio.Hide();
			// A second click must reuse the hidden form and show it again, not open another.
			Tray(pf, "Radio");
			Assert.Same(radio, BrowserForms().Single());
			Assert.True(radio.Visible);
			pf.Dispose();
		}

		[Fact]
		public void EnhancedBrowserOpensTheHomePageInABrowserForm()
		{
			PartyForm pf = new PartyForm();

			Tray(pf, "Enhanced Browser");
			BrowserForm home = BrowserForms().Single();
			Assert.Equal(Site, Field<string>(home, "url"));
			Assert.Equal(new System.Drawing.Size(800, 600), home.Size);
			Assert.True(home.Visible);
			pf.Dispose();
		}

		[Fact]
		public void MenuCommandsOpenTheirPagesAndCloseHidesTheMenu()
		{
			MenuForm mf = new MenuForm();
			AxShockwaveFlash flash = Field<AxShockwaveFlash>(mf, "flash");
			mf.Show();

			Send(flash, "FindClubs");
			Assert.Equal(new System.Drawing.Size(800, 600), Window(Site + "/cl/locations/browselocation.aspx").Size);
			Assert.True(mf.Visible);
			Send(flash, "close");
			Assert.False(mf.Visible);
		}

		[Fact]
		public void SetAdFromAnotherThreadShowsTheAdPage()
		{
			AdForm ads = new AdForm();
			NOW.Live.ThinBrowser browser = Field<NOW.Live.ThinBrowser>(ads, "browser");
			Thread shownOn = null;
			browser.documentComplete += delegate { shownOn = Thread.CurrentThread; };
			// SetAd runs on its own thread, and its Invoke waits for this thread to run the call.
			// The test therefore pumps messages until that thread ends, giving up after ten
			// seconds, and shownOn proves that the page completed on the test thread.
			Thread timer = new Thread(() => ads.SetAd(Site + "/ad.aspx"));
			timer.Start();
			PumpUntil(() => !timer.IsAlive);

			Assert.Same(Thread.CurrentThread, shownOn);
			Assert.True(ads.Visible);
			Assert.Equal(Site + "/ad.aspx", browser.URL);
			Assert.NotNull(browser.Document);
		}

		[Fact]
		public void BrowserFormHideLinkFadesOutAndRaisesHidden()
		{
			BrowserForm bf = new BrowserForm(Site, 300, 200);
			LinkLabel hide = Field<LinkLabel>(bf, "btnDisappear");
			bool hidden = false;
			double faded = 1;
			bf.hidden += delegate { hidden = true; };
			bf.Show();

			// OnLinkClicked is declared on LinkLabel, not on Control, so Raise cannot reach it.
			typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(hide, new object[] { new LinkLabelLinkClickedEventArgs(hide.Links[0]) });
			// The lowest opacity seen while pumping shows that a fade happened, even though the
			// opacity is back at 1 once the form is hidden.
			PumpUntil(() => { faded = Math.Min(faded, bf.Opacity); return hidden; });

			Assert.True(hidden);
			Assert.True(faded < 0.5);
			Assert.False(bf.Visible);
			Assert.Equal(1, bf.Opacity);
		}

		[Fact]
		public void DraggingTheTopTabMovesTheFormByThePointersTravel()
		{
			BrowserForm bf = new BrowserForm(Site, 300, 200);
			Panel tab = Field<Panel>(bf, "windowTab");
			bf.Location = new System.Drawing.Point(100, 100);

			// A right-button press must not start a drag.
			Raise(tab, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 10, 5, 0));
			Raise(tab, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 30, 12, 0));
			Assert.Equal(new System.Drawing.Point(100, 100), bf.Location);

			// Pressing at 10,5 and moving to 30,12 is a travel of 20,7, taking the form from
			// 100,100 to 120,107.
			Raise(tab, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
			Raise(tab, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 30, 12, 0));
			Assert.Equal(new System.Drawing.Point(120, 107), bf.Location);

			// After the button is released, movement must no longer shift the form.
			Raise(tab, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 30, 12, 0));
			Raise(tab, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 50, 50, 0));
			Assert.Equal(new System.Drawing.Point(120, 107), bf.Location);
			bf.Dispose();
		}
	}
}
