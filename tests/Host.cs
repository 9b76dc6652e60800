using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;
using ImageGear.ART;
using ImageGear.Core;
using ImageGear.Display;
using ImageGear.Recognition;
using ImageGear.Recognition.Forms;
using ImageGear.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// A host as a program joins the controller: a shown form holding a 200x150 page view that
	/// shows a 200x100 white page one to one, the engine, and the controller.
	/// </summary>
	internal class Host : IDisposable
	{
		public Form Form = new Form();
		public ImGearPageView View = new ImGearPageView();
		public ImGearRasterPage Page;
		public ImGearRecZoneGUI Gui;
		public ImGearRecPage RecPage;

		public Host() : this(new Rectangle[0], true)
		{
		}

		/// <summary>
		/// A host whose page has these dark blocks, imported unless importPage is false.
		/// </summary>
		public Host(Rectangle[] darkBlocks, bool importPage)
		{
			using (Bitmap bmp = new Bitmap(200, 100))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.Clear(Color.White);
					foreach (Rectangle r in darkBlocks)
						g.FillRectangle(Brushes.Black, r);
				}
				Page = new ImGearRasterPage(bmp);
			}
			Form.ClientSize = new Size(200, 150);
			View.Size = new Size(200, 150);
			View.Page = Page;
			View.Display = new ImGearPageDisplay(Page);
			Form.Controls.Add(View);
			Form.Show();
			Gui = new ImGearRecZoneGUI(View, new ImGearRecognition());
			if (importPage)
				RecPage = Gui.CreateRecGUIPage(Page, null);
		}

		public void Mouse(MouseButtons button, int x0, int y0, int x1, int y1)
		{
			Gui.MouseDown(View, new MouseEventArgs(button, 1, x0, y0, 0));
			Gui.MouseMove(View, new MouseEventArgs(button, 0, x1, y1, 0));
			Gui.MouseUp(View, new MouseEventArgs(button, 1, x1, y1, 0));
		}

		public void Drag(int x0, int y0, int x1, int y1)
		{
			Mouse(MouseButtons.Left, x0, y0, x1, y1);
		}

		/// <summary>
		/// The zone marks shown in the view.
		/// </summary>
		public ImGearARTRectangle[] Marks
		{
			get
			{
				System.Collections.ArrayList marks = new System.Collections.ArrayList();
				foreach (ImGearARTMark m in View.Display.ARTPage.Groups["[RecZoneGui_Marks]"])
					marks.Add(m);
				return (ImGearARTRectangle[])marks.ToArray(typeof(ImGearARTRectangle));
			}
		}

		public static ImGearRectangle Rect(int left, int top, int right, int bottom)
		{
			ImGearRectangle r = new ImGearRectangle();
			r.Left = left;
			r.Top = top;
			r.Right = right;
			r.Bottom = bottom;
			return r;
		}

		/// <summary>
		/// The open zone toolbar, or null.
		/// </summary>
		public static Form ToolBar
		{
			get
			{
				foreach (Form f in Application.OpenForms)
					if (f is IGRecToolBar)
						return f;
				return null;
			}
		}

		public static Button ToolButton(string name)
		{
			return (Button)ToolBar.Controls[name];
		}

		/// <summary>
		/// Does what a right click on the zone at x,y and then a click on the context menu item
		/// with this handler do; Mono's context menu blocks a test, so it is left out.
		/// </summary>
		public void ContextMenuItem(int x, int y, string handler)
		{
			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			Assert.True((bool)typeof(ImGearRecZoneGUI).GetMethod("MarkAndZoneHit", flags).Invoke(Gui, new object[] { x, y, true }));
			typeof(ImGearRecZoneGUI).GetMethod(handler, flags).Invoke(Gui, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Calls open, which shows a modal dialog, and acts on that dialog from a timer as a user
		/// would; what act throws is thrown here once the dialog has closed.
		/// </summary>
		public static void DriveDialog(Action open, Action<Form> act)
		{
			Exception error = null;
			Timer t = new Timer();
			t.Interval = 50;
			t.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f.Modal && f.Visible)
					{
						t.Stop();
						try { act(f); }
						catch (Exception ex) { error = ex; f.Close(); }
						return;
					}
				}
			};
			t.Start();
			try { open(); }
			finally { t.Dispose(); }
			if (error != null)
				throw new Exception("In the dialog: " + error.Message, error);
		}

		public static T Find<T>(Form f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Brings a tab of the property sheet to the front.
		/// </summary>
		public static void Tab(Form f, string name)
		{
			Find<TabControl>(f, "tabCtl1").SelectedTab = Find<TabPage>(f, name);
		}

		public void Dispose()
		{
			Gui.Dispose();
			Form.Dispose();
		}
	}
}
