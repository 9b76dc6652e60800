/*
 * Loads the image named by the first argument, shows it in a page view that fills a window sized
 * to the image, and attaches the zone editor to that view. The form passes the view's mouse
 * presses, moves and releases to the editor. It shows the editor's toolbar once the window is on
 * screen and disposes the editor when the window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ImageGear.Core;
using ImageGear.Display;
using ImageGear.Recognition;
using ImageGear.Recognition.Forms;
using ImageGear.Windows.Forms;

namespace Example
{
	/// <summary>
	/// A host window: a page view showing one image, with the zone editor attached to it.
	/// </summary>
	public class MainForm : Form
	{
		private ImGearPageView		m_pageView = new ImGearPageView();
		private ImGearRecZoneGUI	m_zoneGUI;

		public MainForm(Bitmap image)
		{
			ImGearRasterPage page = new ImGearRasterPage(image);
			this.Text = "Zone editor example";
			this.ClientSize = new Size(image.Width, image.Height);
			m_pageView.Dock = DockStyle.Fill;
			m_pageView.Page = page;
			m_pageView.Display = new ImGearPageDisplay(page);
			this.Controls.Add(m_pageView);

			m_zoneGUI = new ImGearRecZoneGUI(m_pageView, new ImGearRecognition());
			m_zoneGUI.CreateRecGUIPage(page, null);
			m_pageView.MouseDown += new MouseEventHandler(m_zoneGUI.MouseDown);
			m_pageView.MouseMove += new MouseEventHandler(m_zoneGUI.MouseMove);
			m_pageView.MouseUp += new MouseEventHandler(m_zoneGUI.MouseUp);
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Runs after the base handler, once the window has been shown.
			m_zoneGUI.ShowToolBar();
		}

		protected override void OnClosed(EventArgs e)
		{
			m_zoneGUI.Dispose();
			base.OnClosed(e);
		}

		[STAThread]
		public static int Main(string[] args)
		{
			Bitmap image = null;
			try
			{
				// A missing argument or an unreadable image file both throw here, so either case
				// prints the usage line and exits with 1.
				image = new Bitmap(args[0]);
			}
			catch (Exception)
			{
				Console.Error.WriteLine("usage: Example.exe PAGE_IMAGE");
				return 1;
			}
			Application.Run(new MainForm(image));
			return 0;
		}
	}
}
