// Stand-in for the imaging SDK's annotation GUI namespace: draws and moves rectangle marks with
// the mouse, with only the members that the library, its tests and its example call. The real
// SDK can't be had here.
using System;
using System.Drawing;
using System.Windows.Forms;
using ImageGear.Core;
using ImageGear.Display;
using ImageGear.Windows.Forms;

namespace ImageGear.ART.Forms
{
	/// <summary>
	/// The annotation toolbar: the current tool and the mark notifications.
	/// </summary>
	public class ImGearARTToolBar
	{
		public delegate void DelegateCreateMark(ImGearARTPage page, ImGearARTMark mark);
		public delegate void DelegateModifyMark(ImGearARTPage page, ImGearARTMark mark, ImGearARTModifyReason reason);

		public event DelegateCreateMark NotifyCreateMark;
		public event DelegateModifyMark NotifyModifyMark;

		private ImGearARTMarkType m_button = ImGearARTMarkType.TYPE_NULL;

		public ImGearARTMarkType Button { get { return m_button; } set { m_button = value; } }

		internal void RaiseCreateMark(ImGearARTPage page, ImGearARTMark mark)
		{
			if (NotifyCreateMark != null)
			{
				NotifyCreateMark(page, mark);
			}
		}

		internal void RaiseModifyMark(ImGearARTPage page, ImGearARTMark mark, ImGearARTModifyReason reason)
		{
			if (NotifyModifyMark != null)
			{
				NotifyModifyMark(page, mark, reason);
			}
		}
	}

	/// <summary>
	/// Annotation GUI on a page view: a left drag draws a rectangle mark with the rectangle tool,
	/// or moves the rectangle mark under the press with no tool.
	/// </summary>
	public class ImGearARTForms
	{
		private const string m_strDrawGroupName = "Marks";

		private ImGearPageView m_pageView;
		private ImGearARTToolBar m_toolBar = new ImGearARTToolBar();
		private ImGearARTModes m_mode;
		private ImGearARTPage m_page;
		private ImGearPoint m_pressPoint = null;

		public ImGearARTForms(ImGearPageView pageView, ImGearARTToolBarModes toolBarMode)
		{
			m_pageView = pageView;
		}

		public ImGearARTModes Mode { get { return m_mode; } set { m_mode = value; } }
		public ImGearARTPage Page { get { return m_page; } set { m_page = value; } }
		public ImGearARTToolBar ToolBar { get { return m_toolBar; } }

		private ImGearPoint ToImage(MouseEventArgs e)
		{
			ImGearPoint[] p = new ImGearPoint[] { new ImGearPoint(e.X, e.Y) };
			using (Graphics g = m_pageView.CreateGraphics())
				m_pageView.Display.ConvertCoordinates(m_pageView, g, ImGearCoordConvModes.COORDCONV_WINDOW_TO_IMAGE, p);
			return p[0];
		}

		public void MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				m_pressPoint = ToImage(e);
			}
		}

		public void MouseMove(object sender, MouseEventArgs e)
		{
		}

		public void MouseUp(object sender, MouseEventArgs e)
		{
			if ((e.Button != MouseButtons.Left) || (m_pressPoint == null) || (m_page == null))
			{
				return;
			}
			ImGearPoint p0 = m_pressPoint;
			ImGearPoint p1 = ToImage(e);
			m_pressPoint = null;

			if (m_toolBar.Button == ImGearARTMarkType.TYPE_RECTANGLE)
			{
				ImGearRectangle r = new ImGearRectangle();
				r.Left = Math.Min(p0.X, p1.X);
				r.Top = Math.Min(p0.Y, p1.Y);
				r.Right = Math.Max(p0.X, p1.X);
				r.Bottom = Math.Max(p0.Y, p1.Y);
				ImGearARTRectangle mark = new ImGearARTRectangle(r, new ImGearRGBQuad(0, 0, 0));
				m_page.AddMark(mark, ImGearARTCoordinatesType.COORDINATES_PAGE, m_strDrawGroupName);
				m_toolBar.RaiseCreateMark(m_page, mark);
			}
			else if (m_toolBar.Button == ImGearARTMarkType.TYPE_NULL)
			{
				ImGearARTMark hit = null;
				foreach (ImGearARTGroup group in m_page.Groups)
				{
					foreach (ImGearARTMark mark in group)
					{
						ImGearRectangle b = mark.Bounds;
						if ((mark is ImGearARTRectangle) && (b.Left <= p0.X) && (b.Right >= p0.X) &&
							(b.Top <= p0.Y) && (b.Bottom >= p0.Y))
						{
							hit = mark;
						}
					}
				}
				if (hit != null)
				{
					hit.Bounds.Left += p1.X - p0.X;
					hit.Bounds.Right += p1.X - p0.X;
					hit.Bounds.Top += p1.Y - p0.Y;
					hit.Bounds.Bottom += p1.Y - p0.Y;
					m_toolBar.RaiseModifyMark(m_page, hit, ImGearARTModifyReason.MARK_MOVED);
				}
			}
			m_pageView.Update();
		}
	}
}
