using System;

namespace ImageGear.Recognition.Forms
{
	/// <summary>
	/// The customisation of the zone toolbar: hidden built-in buttons, customized built-in
	/// buttons, custom buttons and the utility buttons' state.
	/// </summary>
	public class ImGearRecZoneGUICustomToolBar
	{
		private string							m_strSaveByIGVersion = "";
		private ImGearRecZoneGUICustomBtnParams	m_customButtons = new ImGearRecZoneGUICustomBtnParams();
		private ImGearRecZoneGUICustomBtnParams	m_customizedButtons = new ImGearRecZoneGUICustomBtnParams();
		private ImGearRecZoneGUIType			m_hiddenButtons = ImGearRecZoneGUIType.NULL;
		private bool							m_bUtilityButtonsHidden = false;

		#region Public Methods

		/// <summary>
		/// Hides a built-in button.
		/// </summary>
		public void HideButton(ImGearRecZoneGUIType buttonId)
		{
			m_hiddenButtons |= buttonId;
		}

		/// <summary>
		/// Shows a hidden built-in button again.
		/// </summary>
		public void UnHideButton(ImGearRecZoneGUIType buttonId)
		{
			m_hiddenButtons &= ~buttonId;
		}

		/// <summary>
		/// Is a built-in button hidden?
		/// </summary>
		public bool ButtonIsHidden(ImGearRecZoneGUIType buttonId)
		{
			return (m_hiddenButtons & buttonId) != 0;
		}

		/// <summary>
		/// Is a built-in button customized?
		/// </summary>
		public bool ButtonIsCustomized(ImGearRecZoneGUIType buttonId)
		{
			return (null != GetCustomizedButtonParam(buttonId));
		}

		/// <summary>
		/// The parameters of a customized built-in button, or null.
		/// </summary>
		public ImGearRecZoneGUICustomBtnParam GetCustomizedButtonParam(ImGearRecZoneGUIType buttonId)
		{
			foreach (ImGearRecZoneGUICustomBtnParam param in m_customizedButtons)
			{
				if (param.ButtonType == buttonId)
				{
					return param;
				}
			}
			return null;
		}

		/// <summary>
		/// The parameters of a custom button, or null.
		/// </summary>
		public ImGearRecZoneGUICustomBtnParam GetCustomButtonParam(int index)
		{
			return m_customButtons[index];
		}

		/// <summary>
		/// Appends a custom button and gives it its index.
		/// </summary>
		public void AddCustomButton(ImGearRecZoneGUICustomBtnParam param)
		{
			param.CustBttnIdx = m_customButtons.Count();
			m_customButtons.Add(param);
		}

		/// <summary>
		/// Replaces custom button customId for CUSTOM; else replaces or adds the customized
		/// built-in button of that type.
		/// </summary>
		public void AddCustomizedButton(ImGearRecZoneGUICustomBtnParam param, ImGearRecZoneGUIType buttonId, int customId)
		{
			if (ImGearRecZoneGUIType.CUSTOM == buttonId)
			{
				param.CustBttnIdx = customId;
				m_customButtons[customId] = param;
				return;
			}
			for (int i = 0; i < m_customizedButtons.Count(); i++)
			{
				if (m_customizedButtons[i].ButtonType == buttonId)
				{
					m_customizedButtons[i] = param;
					return;
				}
			}
			m_customizedButtons.Add(param);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// SDK version that saved the toolbar.
		/// </summary>
		public string SaveByIGVersion
		{
			get { return m_strSaveByIGVersion; }
			set { m_strSaveByIGVersion = value; }
		}

		public ImGearRecZoneGUICustomBtnParams CustomButtons
		{
			get { return m_customButtons; }
			set { m_customButtons = value; }
		}

		public ImGearRecZoneGUICustomBtnParams CustomizedButtons
		{
			get { return m_customizedButtons; }
			set { m_customizedButtons = value; }
		}

		/// <summary>
		/// The hidden built-in buttons, for XmlSerializer.
		/// </summary>
		public ImGearRecZoneGUIType HiddenButtons
		{
			get { return m_hiddenButtons; }
			set { m_hiddenButtons = value; }
		}

		public bool UtilityButtonsHidden
		{
			get { return m_bUtilityButtonsHidden; }
			set { m_bUtilityButtonsHidden = value; }
		}

		#endregion
	}
}
