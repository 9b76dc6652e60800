using System;
using System.Collections;

namespace ImageGear.Recognition.Forms
{
	/// <summary>
	/// A list of custom toolbar button parameters.
	/// </summary>
	public class ImGearRecZoneGUICustomBtnParams
	{
		private ArrayList m_buttons = new ArrayList();

		/// <summary>
		/// The button at an index, or null when there is none.
		/// </summary>
		public ImGearRecZoneGUICustomBtnParam this[int index]
		{
			get
			{
				if ((index < 0) || (index >= m_buttons.Count))
				{
					return null;
				}
				return (ImGearRecZoneGUICustomBtnParam)m_buttons[index];
			}
			set { m_buttons[index] = value; }
		}

		/// <summary>
		/// Number of buttons.
		/// </summary>
		public int Count()
		{
			return m_buttons.Count;
		}

		/// <summary>
		/// Appends a button.
		/// </summary>
		public void Add(ImGearRecZoneGUICustomBtnParam param)
		{
			m_buttons.Add(param);
		}

		public IEnumerator GetEnumerator()
		{
			return m_buttons.GetEnumerator();
		}

		/// <summary>
		/// The buttons as an array, for XmlSerializer.
		/// </summary>
		public ImGearRecZoneGUICustomBtnParam[] Buttons
		{
			get { return (ImGearRecZoneGUICustomBtnParam[])m_buttons.ToArray(typeof(ImGearRecZoneGUICustomBtnParam)); }
			set { m_buttons = new ArrayList(value); }
		}
	}
}
