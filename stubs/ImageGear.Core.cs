// Stand-in for the imaging SDK's core namespace: only the members that the library, its tests
// and its example call. The real SDK can't be had here.
using System;
using System.Drawing;

namespace ImageGear.Core
{
	/// <summary>
	/// Error codes of the SDK exception.
	/// </summary>
	public enum ImGearErrorCodes
	{
		IG_ERROR_BADARGS,
		INVALID_INPUT_PARAMETER
	}

	/// <summary>
	/// The exception the SDK throws.
	/// </summary>
	public class ImGearException : Exception
	{
		private ImGearException(string message) : base(message)
		{
		}

		/// <summary>
		/// Throws the SDK exception with a code and a message.
		/// </summary>
		public static void ThrowError(ImGearErrorCodes code, string message)
		{
			throw new ImGearException(code.ToString() + ": " + message);
		}
	}

	/// <summary>
	/// The SDK version.
	/// </summary>
	public class ImGearVersion
	{
		/// <summary>
		/// Version of this assembly.
		/// </summary>
		public static string VersionString
		{
			get { return typeof(ImGearVersion).Assembly.GetName().Version.ToString(); }
		}
	}

	/// <summary>
	/// A rectangle with settable sides.
	/// </summary>
	public interface IImGearRectangle
	{
		int Left { get; set; }
		int Top { get; set; }
		int Right { get; set; }
		int Bottom { get; set; }
		int Width { get; }
		int Height { get; }
	}

	/// <summary>
	/// A rectangle from Left,Top to Right,Bottom.
	/// </summary>
	public class ImGearRectangle : IImGearRectangle
	{
		private int m_left;
		private int m_top;
		private int m_right;
		private int m_bottom;

		public ImGearRectangle()
		{
		}

		/// <summary>
		/// A rectangle from 0,0 to width,height.
		/// </summary>
		public ImGearRectangle(int width, int height)
		{
			m_right = width;
			m_bottom = height;
		}

		public ImGearRectangle(IImGearRectangle rect)
		{
			CopyFrom(rect);
		}

		public int Left { get { return m_left; } set { m_left = value; } }
		public int Top { get { return m_top; } set { m_top = value; } }
		public int Right { get { return m_right; } set { m_right = value; } }
		public int Bottom { get { return m_bottom; } set { m_bottom = value; } }
		public int Width { get { return m_right - m_left; } }
		public int Height { get { return m_bottom - m_top; } }

		/// <summary>
		/// Copies the four sides of another rectangle.
		/// </summary>
		public void CopyFrom(IImGearRectangle rect)
		{
			m_left = rect.Left;
			m_top = rect.Top;
			m_right = rect.Right;
			m_bottom = rect.Bottom;
		}

		public override bool Equals(object obj)
		{
			IImGearRectangle r = obj as IImGearRectangle;
			return (r != null) && (r.Left == m_left) && (r.Top == m_top) &&
				(r.Right == m_right) && (r.Bottom == m_bottom);
		}

		public override int GetHashCode()
		{
			return m_left ^ (m_top << 8) ^ (m_right << 16) ^ (m_bottom << 24);
		}
	}

	/// <summary>
	/// A point.
	/// </summary>
	public class ImGearPoint
	{
		private int m_x;
		private int m_y;

		public ImGearPoint(int x, int y)
		{
			m_x = x;
			m_y = y;
		}

		public int X { get { return m_x; } set { m_x = value; } }
		public int Y { get { return m_y; } set { m_y = value; } }
	}

	/// <summary>
	/// A colour of red, green and blue.
	/// </summary>
	public struct ImGearRGBQuad
	{
		private int m_red;
		private int m_green;
		private int m_blue;

		public ImGearRGBQuad(int red, int green, int blue)
		{
			m_red = red;
			m_green = green;
			m_blue = blue;
		}

		public int Red { get { return m_red; } set { m_red = value; } }
		public int Green { get { return m_green; } set { m_green = value; } }
		public int Blue { get { return m_blue; } set { m_blue = value; } }
	}

	/// <summary>
	/// The size of a page's image.
	/// </summary>
	public class ImGearDIB
	{
		private Bitmap m_bitmap;

		internal ImGearDIB(Bitmap bitmap)
		{
			m_bitmap = bitmap;
		}

		public int Width { get { return m_bitmap.Width; } }
		public int Height { get { return m_bitmap.Height; } }
	}

	/// <summary>
	/// A raster page holding an image.
	/// </summary>
	public class ImGearRasterPage
	{
		internal Bitmap m_bitmap;
		private ImGearDIB m_dib;

		/// <summary>
		/// A page holding a copy of the bitmap.
		/// </summary>
		public ImGearRasterPage(Bitmap bitmap)
		{
			m_bitmap = new Bitmap(bitmap);
			m_dib = new ImGearDIB(m_bitmap);
		}

		public ImGearDIB DIB { get { return m_dib; } }
	}
}
