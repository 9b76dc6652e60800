// Stand-in for the imaging SDK's Windows Forms namespace: a plain page view control with only
// the members that the library, its tests and its example call. The real SDK can't be had here.
using System;
using System.Drawing;
using System.Windows.Forms;
using ImageGear.Core;
using ImageGear.Display;
using ImageGear.ART;

namespace ImageGear.Windows.Forms
{
	/// <summary>
	/// A control that paints a page display and its annotation marks.
	/// </summary>
	public class ImGearPageView : Control
	{
		private ImGearPageDisplay m_display;
		private ImGearRasterPage m_page;
		private bool m_bArrowKeyScrolling;
		private int m_nHorizontalArrowIncrement;
		private int m_nVerticalArrowIncrement;
		private EventHandler m_notifyPageDown;
		private EventHandler m_notifyPageUp;

		public ImGearPageView()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
		}

		public ImGearPageDisplay Display { get { return m_display; } set { m_display = value; } }
		public ImGearRasterPage Page { get { return m_page; } set { m_page = value; } }
		public bool BindArrowKeyScrolling { get { return m_bArrowKeyScrolling; } set { m_bArrowKeyScrolling = value; } }
		public int HorizontalArrowIncerment { get { return m_nHorizontalArrowIncrement; } set { m_nHorizontalArrowIncrement = value; } }
		public int VerticalArrowIncerment { get { return m_nVerticalArrowIncrement; } set { m_nVerticalArrowIncrement = value; } }
		public EventHandler NotifyPageDown { get { return m_notifyPageDown; } set { m_notifyPageDown = value; } }
		public EventHandler NotifyPageUp { get { return m_notifyPageUp; } set { m_notifyPageUp = value; } }

		/// <summary>
		/// Repaints the view at once.
		/// </summary>
		public new void Update()
		{
			Invalidate();
			base.Update();
		}

		/// <summary>
		/// Paints the shown part of the image, then the marks group by group.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(BackColor);
			if (m_display == null)
			{
				return;
			}
			IImGearRectangle r = m_display.Layout.ImageRect;
			double scale = m_display.Scale(this);
			e.Graphics.DrawImage(m_display.Page.m_bitmap,
				new Rectangle(0, 0, (int)Math.Round(r.Width * scale), (int)Math.Round(r.Height * scale)),
				new Rectangle(r.Left, r.Top, r.Width, r.Height), GraphicsUnit.Pixel);
			if (m_display.ARTPage == null)
			{
				return;
			}
			foreach (ImGearARTGroup group in m_display.ARTPage.Groups)
			{
				foreach (ImGearARTMark mark in group)
				{
					ImGearARTRectangle rectMark = mark as ImGearARTRectangle;
					if (rectMark == null)
					{
						continue;
					}
					ImGearPoint[] p = new ImGearPoint[] {
						new ImGearPoint(mark.Bounds.Left, mark.Bounds.Top),
						new ImGearPoint(mark.Bounds.Right, mark.Bounds.Bottom) };
					m_display.ConvertCoordinates(this, e.Graphics, ImGearCoordConvModes.COORDCONV_IMAGE_TO_WINDOW, p);
					Rectangle wr = Rectangle.FromLTRB(p[0].X, p[0].Y, p[1].X, p[1].Y);
					ImGearRGBQuad c = rectMark.Color;
					using (Brush b = new SolidBrush(Color.FromArgb(rectMark.Opacity, c.Red, c.Green, c.Blue)))
					{
						e.Graphics.FillRectangle(b, wr);
					}
					if (mark.Selected)
					{
						e.Graphics.DrawRectangle(Pens.Black, wr);
					}
				}
			}
		}
	}
}
