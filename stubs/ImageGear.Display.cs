// Stand-in for the imaging SDK's display namespace: only the members that the library, its
// tests and its example call. The real SDK can't be had here.
using System;
using System.Drawing;
using System.Windows.Forms;
using ImageGear.Core;
using ImageGear.ART;

namespace ImageGear.Display
{
	/// <summary>
	/// How the shown part of the image is scaled to the view.
	/// </summary>
	public enum ImGearFitModes
	{
		FIT_WIDTH,
		FIT_HEIGHT
	}

	/// <summary>
	/// Direction of a coordinate conversion.
	/// </summary>
	public enum ImGearCoordConvModes
	{
		COORDCONV_IMAGE_TO_WINDOW,
		COORDCONV_WINDOW_TO_IMAGE
	}

	/// <summary>
	/// What part of the image is shown and how it is fitted.
	/// </summary>
	public class ImGearPageLayout
	{
		private ImGearRectangle m_imageRect;
		private ImGearFitModes m_fitMode = ImGearFitModes.FIT_WIDTH;

		internal ImGearPageLayout(ImGearRectangle imageRect)
		{
			m_imageRect = imageRect;
		}

		/// <summary>
		/// The shown part of the image, in image coordinates.
		/// </summary>
		public IImGearRectangle ImageRect { get { return m_imageRect; } }

		public ImGearFitModes FitMode { get { return m_fitMode; } set { m_fitMode = value; } }
	}

	/// <summary>
	/// Shows a raster page and its annotations in a view.
	/// </summary>
	public class ImGearPageDisplay
	{
		private ImGearRasterPage m_page;
		private ImGearPageLayout m_layout;
		private ImGearARTPage m_artPage;

		public ImGearPageDisplay(ImGearRasterPage page)
		{
			m_page = page;
			m_layout = new ImGearPageLayout(new ImGearRectangle(page.DIB.Width, page.DIB.Height));
		}

		public ImGearARTPage ARTPage { get { return m_artPage; } set { m_artPage = value; } }

		public ImGearPageLayout Layout { get { return m_layout; } }

		internal ImGearRasterPage Page { get { return m_page; } }

		/// <summary>
		/// Window pixels per image pixel in the given view.
		/// </summary>
		internal double Scale(Control view)
		{
			IImGearRectangle r = m_layout.ImageRect;
			if (m_layout.FitMode == ImGearFitModes.FIT_WIDTH)
			{
				return (double)view.ClientSize.Width / r.Width;
			}
			return (double)view.ClientSize.Height / r.Height;
		}

		/// <summary>
		/// Converts the points in place between window and image coordinates.
		/// </summary>
		public void ConvertCoordinates(Control view, Graphics graphics, ImGearCoordConvModes mode, ImGearPoint[] points)
		{
			double scale = Scale(view);
			IImGearRectangle r = m_layout.ImageRect;
			foreach (ImGearPoint p in points)
			{
				if (mode == ImGearCoordConvModes.COORDCONV_IMAGE_TO_WINDOW)
				{
					p.X = (int)Math.Round((p.X - r.Left) * scale);
					p.Y = (int)Math.Round((p.Y - r.Top) * scale);
				}
				else
				{
					p.X = (int)Math.Round(p.X / scale) + r.Left;
					p.Y = (int)Math.Round(p.Y / scale) + r.Top;
				}
			}
		}
	}
}
