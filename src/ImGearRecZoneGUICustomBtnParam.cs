using System;

using ImageGear.Core;
using ImageGear.Recognition;

namespace ImageGear.Recognition.Forms
{
	/// <summary>
	/// Parameters of a custom or customized zone toolbar button.
	/// </summary>
	public class ImGearRecZoneGUICustomBtnParam
	{
		private string							m_strText = "";
		private int								m_nOpacity;
		private ImGearRGBQuad					m_rgbBackColor;
		private ImGearRecZone					m_znModel;
		private ImGearRecZoneGUIType			m_btnType;
		private ImGearRecZoneGUIMatchingFlags	m_matchFlags;
		private int								m_nCustBttnIdx = -1;

		#region Constructors

		/// <summary>
		/// Empty button parameters, for XmlSerializer.
		/// </summary>
		public ImGearRecZoneGUICustomBtnParam()
		{
		}

		/// <summary>
		/// Button parameters.
		/// </summary>
		/// <param name="text">Button text.</param>
		/// <param name="opacity">Opacity of the zone marks drawn with the button.</param>
		/// <param name="backColor">Button and zone mark colour.</param>
		/// <param name="zoneModel">Zone whose attributes new zones take.</param>
		/// <param name="buttonType">Type of the button.</param>
		/// <param name="matchFlags">Attributes a zone must share with the model to match the button.</param>
		public ImGearRecZoneGUICustomBtnParam(string text, int opacity, ImGearRGBQuad backColor,
			ImGearRecZone zoneModel, ImGearRecZoneGUIType buttonType, ImGearRecZoneGUIMatchingFlags matchFlags)
		{
			m_strText = text;
			m_nOpacity = opacity;
			m_rgbBackColor = backColor;
			m_znModel = zoneModel;
			m_btnType = buttonType;
			m_matchFlags = matchFlags;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Makes a new zone with the attributes and rectangle of the zone model.
		/// </summary>
		public ImGearRecZone GetZoneModelClone()
		{
			ImGearRecZone zn = new ImGearRecZone(m_znModel.FillingMethod, m_znModel.RecognitionModule);
			zn.Type = m_znModel.Type;
			zn.Filter = m_znModel.Filter;
			zn.Checking = m_znModel.Checking;
			zn.Rect.CopyFrom(m_znModel.Rect);
			return zn;
		}

		#endregion

		#region Public Properties

		public string Text
		{
			get { return m_strText; }
			set { m_strText = value; }
		}

		public int Opacity
		{
			get { return m_nOpacity; }
			set { m_nOpacity = value; }
		}

		public ImGearRGBQuad BackColor
		{
			get { return m_rgbBackColor; }
			set { m_rgbBackColor = value; }
		}

		public ImGearRecZone ZnModel
		{
			get { return m_znModel; }
			set { m_znModel = value; }
		}

		public ImGearRecZoneGUIType ButtonType
		{
			get { return m_btnType; }
			set { m_btnType = value; }
		}

		public ImGearRecZoneGUIMatchingFlags MatchFlags
		{
			get { return m_matchFlags; }
			set { m_matchFlags = value; }
		}

		/// <summary>
		/// Index of a custom button in the custom toolbar, or -1.
		/// </summary>
		public int CustBttnIdx
		{
			get { return m_nCustBttnIdx; }
			set { m_nCustBttnIdx = value; }
		}

		#endregion
	}
}
