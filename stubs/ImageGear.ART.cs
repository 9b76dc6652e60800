// Stand-in for the imaging SDK's annotation namespace: a plain annotation layer with only the
// members that the library, its tests and its example call. The real SDK can't be had here.
using System;
using System.Collections;
using ImageGear.Core;

namespace ImageGear.ART
{
	/// <summary>
	/// The tool that a left drag uses.
	/// </summary>
	public enum ImGearARTMarkType
	{
		TYPE_NULL,
		TYPE_RECTANGLE
	}

	/// <summary>
	/// Mode of the annotation GUI.
	/// </summary>
	public enum ImGearARTModes
	{
		ARTFORMSMODE_DISPLAY,
		ARTFORMSMODE_SELECT
	}

	/// <summary>
	/// Mode of the annotation toolbar.
	/// </summary>
	public enum ImGearARTToolBarModes
	{
		TBBM_UNDEFINED
	}

	/// <summary>
	/// Coordinates in which a mark is given.
	/// </summary>
	public enum ImGearARTCoordinatesType
	{
		COORDINATES_PAGE
	}

	/// <summary>
	/// Why a mark was modified.
	/// </summary>
	public enum ImGearARTModifyReason
	{
		MARK_MOVED
	}

	/// <summary>
	/// Annotation storage of raster pages.
	/// </summary>
	public class ImGearART
	{
		/// <summary>
		/// The annotations stored with a page; this stand-in stores none.
		/// </summary>
		public static ImGearARTPage LoadPage(ImGearRasterPage page)
		{
			return null;
		}
	}

	/// <summary>
	/// An annotation mark.
	/// </summary>
	public abstract class ImGearARTMark
	{
		private ImGearRectangle m_bounds;
		private object m_userData;
		internal bool Selected;

		protected ImGearARTMark(IImGearRectangle bounds)
		{
			m_bounds = new ImGearRectangle(bounds);
		}

		/// <summary>
		/// The mark's rectangle in page coordinates.
		/// </summary>
		public ImGearRectangle Bounds { get { return m_bounds; } }

		public object UserData { get { return m_userData; } set { m_userData = value; } }
	}

	/// <summary>
	/// A filled rectangle mark.
	/// </summary>
	public class ImGearARTRectangle : ImGearARTMark
	{
		private ImGearRGBQuad m_color;
		private int m_nOpacity = 255;

		public ImGearARTRectangle(IImGearRectangle bounds, ImGearRGBQuad color) : base(bounds)
		{
			m_color = color;
		}

		public ImGearRGBQuad Color { get { return m_color; } }

		/// <summary>
		/// Alpha of the fill, 0 to 255.
		/// </summary>
		public int Opacity { get { return m_nOpacity; } set { m_nOpacity = value; } }
	}

	/// <summary>
	/// A named group of marks.
	/// </summary>
	public class ImGearARTGroup
	{
		private string m_name;
		private ArrayList m_marks = new ArrayList();
		internal ArrayList m_owner;

		public ImGearARTGroup(string name, string description)
		{
			m_name = name;
		}

		public string Name { get { return m_name; } }

		internal ArrayList Marks { get { return m_marks; } }

		public void RemoveAll()
		{
			m_marks.Clear();
		}

		/// <summary>
		/// Puts the group first in the page's drawing order.
		/// </summary>
		public void SendToBack()
		{
			m_owner.Remove(this);
			m_owner.Insert(0, this);
		}

		public IEnumerator GetEnumerator()
		{
			return m_marks.GetEnumerator();
		}
	}

	/// <summary>
	/// The groups of a page in drawing order.
	/// </summary>
	public class ImGearARTGroups
	{
		private ArrayList m_groups = new ArrayList();

		public void Add(ImGearARTGroup group)
		{
			group.m_owner = m_groups;
			m_groups.Add(group);
		}

		/// <summary>
		/// The first group of that name, or null.
		/// </summary>
		public ImGearARTGroup this[string name]
		{
			get
			{
				foreach (ImGearARTGroup group in m_groups)
				{
					if (group.Name == name)
					{
						return group;
					}
				}
				return null;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return m_groups.GetEnumerator();
		}
	}

	/// <summary>
	/// A page of annotation marks.
	/// </summary>
	public class ImGearARTPage
	{
		private ImGearARTGroups m_groups = new ImGearARTGroups();

		public ImGearARTGroups Groups { get { return m_groups; } }

		public int MarkCount
		{
			get
			{
				int count = 0;
				foreach (ImGearARTGroup group in m_groups)
				{
					count += group.Marks.Count;
				}
				return count;
			}
		}

		/// <summary>
		/// Adds a mark to the named group, creating the group when there is none.
		/// </summary>
		public void AddMark(ImGearARTMark mark, ImGearARTCoordinatesType coordinates, string groupName)
		{
			ImGearARTGroup group = m_groups[groupName];
			if (group == null)
			{
				group = new ImGearARTGroup(groupName, "");
				m_groups.Add(group);
			}
			group.Marks.Add(mark);
		}

		public void MarkRemove(ImGearARTMark mark)
		{
			foreach (ImGearARTGroup group in m_groups)
			{
				group.Marks.Remove(mark);
			}
		}

		public void RemoveMarks(ArrayList marks)
		{
			foreach (ImGearARTMark mark in marks)
			{
				MarkRemove(mark);
			}
		}

		public void MarkSelect(ImGearARTMark mark, bool selected)
		{
			mark.Selected = selected;
		}
	}
}
