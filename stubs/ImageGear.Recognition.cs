// Stand-in for the imaging SDK's recognition namespace: an engine with no licence, pages and
// zones with only the members that the library, its tests and its example call. The real SDK
// can't be had here.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using ImageGear.Core;

namespace ImageGear.Recognition
{
	public enum ImGearRecLicenseFeature
	{
		OCR,
		OCR_ASIAN
	}

	public enum ImGearRecFillingMethod
	{
		UNSPECIFIED,
		OCR_ASIAN,
		NOISE
	}

	public enum ImGearRecRecognitionModule
	{
		OCR,
		OCR_ASIAN
	}

	public enum ImGearRecZoneType
	{
		TEXT,
		TABLE,
		GRAPHIC
	}

	[Flags]
	public enum ImGearRecFilter
	{
		DEFAULT = 0,
		DIGIT = 1,
		UPPERCASE = 2,
		LOWERCASE = 4,
		SIZE = 8
	}

	[Flags]
	public enum ImGearRecZoneCheckingFlags
	{
		SPELLING = 1,
		DICTIONARY = 2,
		NUMERIC = 4,
		DATE = 8,
		TIME = 16,
		PHONE = 32,
		EMAIL = 64,
		URL = 128,
		CURRENCY = 256,
		PERCENT = 512,
		RESERVED = 1024
	}

	/// <summary>
	/// A recognition zone.
	/// </summary>
	public class ImGearRecZone
	{
		private ImGearRectangle m_rect = new ImGearRectangle();
		private ImGearRecFillingMethod m_fillingMethod;
		private ImGearRecRecognitionModule m_recognitionModule;
		private ImGearRecZoneType m_type;
		private ImGearRecFilter m_filter;
		private ImGearRecZoneCheckingFlags m_checking;

		public ImGearRecZone()
		{
		}

		public ImGearRecZone(ImGearRecFillingMethod fillingMethod, ImGearRecRecognitionModule recognitionModule)
		{
			m_fillingMethod = fillingMethod;
			m_recognitionModule = recognitionModule;
		}

		/// <summary>
		/// The zone's rectangle in image coordinates; setting it copies the sides.
		/// </summary>
		public ImGearRectangle Rect { get { return m_rect; } set { m_rect.CopyFrom(value); } }
		public ImGearRecFillingMethod FillingMethod { get { return m_fillingMethod; } set { m_fillingMethod = value; } }
		public ImGearRecRecognitionModule RecognitionModule { get { return m_recognitionModule; } set { m_recognitionModule = value; } }
		public ImGearRecZoneType Type { get { return m_type; } set { m_type = value; } }
		public ImGearRecFilter Filter { get { return m_filter; } set { m_filter = value; } }
		public ImGearRecZoneCheckingFlags Checking { get { return m_checking; } set { m_checking = value; } }
	}

	/// <summary>
	/// The zones of a recognition page.
	/// </summary>
	public class ImGearRecZones
	{
		private ArrayList m_zones = new ArrayList();
		private Bitmap m_image;

		internal ImGearRecZones(Bitmap image)
		{
			m_image = image;
		}

		public int Count { get { return m_zones.Count; } }

		public ImGearRecZone this[int index] { get { return (ImGearRecZone)m_zones[index]; } }

		public void Add(ImGearRecZone zone)
		{
			m_zones.Add(zone);
		}

		public void Remove(ImGearRecZone zone)
		{
			m_zones.Remove(zone);
		}

		public void Clear()
		{
			m_zones.Clear();
		}

		/// <summary>
		/// Writes the zones to a file that LoadFromFile reads.
		/// </summary>
		public void SaveToFile(string path)
		{
			XmlSerializer xs = new XmlSerializer(typeof(ImGearRecZone[]));
			using (FileStream fs = new FileStream(path, FileMode.Create))
			{
				xs.Serialize(fs, m_zones.ToArray(typeof(ImGearRecZone)));
			}
		}

		/// <summary>
		/// Replaces the zones with those of a file that SaveToFile wrote.
		/// </summary>
		public void LoadFromFile(string path)
		{
			XmlSerializer xs = new XmlSerializer(typeof(ImGearRecZone[]));
			using (FileStream fs = new FileStream(path, FileMode.Open))
			{
				m_zones = new ArrayList((ImGearRecZone[])xs.Deserialize(fs));
			}
		}

		private bool IsDark(int x, int y)
		{
			return m_image.GetPixel(x, y).GetBrightness() < 0.5f;
		}

		/// <summary>
		/// Adds a zone for each block of rows holding dark pixels, parted by blank rows, spanning
		/// the block's dark columns.
		/// </summary>
		public void Locate()
		{
			int top = -1;
			int left = m_image.Width;
			int right = -1;
			for (int y = 0; y <= m_image.Height; y++)
			{
				int rowLeft = m_image.Width;
				int rowRight = -1;
				for (int x = 0; (y < m_image.Height) && (x < m_image.Width); x++)
				{
					if (IsDark(x, y))
					{
						rowLeft = Math.Min(rowLeft, x);
						rowRight = x;
					}
				}
				if (rowRight >= 0)
				{
					if (top < 0)
					{
						top = y;
					}
					left = Math.Min(left, rowLeft);
					right = Math.Max(right, rowRight);
				}
				else if (top >= 0)
				{
					ImGearRecZone zone = new ImGearRecZone();
					zone.Rect.Left = left;
					zone.Rect.Top = top;
					zone.Rect.Right = right + 1;
					zone.Rect.Bottom = y;
					m_zones.Add(zone);
					top = -1;
					left = m_image.Width;
					right = -1;
				}
			}
		}

		/// <summary>
		/// Sets each zone's filling method from its pixels: NOISE where under one pixel in a
		/// hundred is dark, else UNSPECIFIED.
		/// </summary>
		public void DetectFillingMethod()
		{
			foreach (ImGearRecZone zone in m_zones)
			{
				ImGearRectangle r = zone.Rect;
				int dark = 0;
				for (int y = Math.Max(r.Top, 0); y < Math.Min(r.Bottom, m_image.Height); y++)
				{
					for (int x = Math.Max(r.Left, 0); x < Math.Min(r.Right, m_image.Width); x++)
					{
						if (IsDark(x, y))
						{
							dark++;
						}
					}
				}
				zone.FillingMethod = (dark * 100 < r.Width * r.Height) ?
					ImGearRecFillingMethod.NOISE : ImGearRecFillingMethod.UNSPECIFIED;
			}
		}
	}

	/// <summary>
	/// A page imported into the recognition engine.
	/// </summary>
	public class ImGearRecPage : IDisposable
	{
		private Bitmap m_image;
		private ImGearRecZones m_zones;

		internal ImGearRecPage(Bitmap image)
		{
			m_image = image;
			m_zones = new ImGearRecZones(image);
		}

		public Bitmap Image { get { return m_image; } }

		public ImGearRecZones Zones { get { return m_zones; } }

		public void Dispose()
		{
			m_image.Dispose();
		}
	}

	/// <summary>
	/// The recognition engine; it holds no licence.
	/// </summary>
	public class ImGearRecognition
	{
		/// <summary>
		/// Imports a copy of the raster page's image.
		/// </summary>
		public ImGearRecPage ImportPage(ImGearRasterPage page)
		{
			return new ImGearRecPage(new Bitmap(page.m_bitmap));
		}

		/// <summary>
		/// No feature is licensed.
		/// </summary>
		public bool IsFeatureLicensed(ImGearRecLicenseFeature feature)
		{
			return false;
		}
	}
}
