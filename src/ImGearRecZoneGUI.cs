using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

using ImageGear.Core;
using ImageGear.Recognition;
using ImageGear.Display;
using ImageGear.Windows.Forms;
using ImageGear.ART;
using ImageGear.ART.Forms;

namespace ImageGear.Recognition.Forms
{
	/// <summary>
	/// Zone f/w GUI Interface.
	/// </summary>
	public sealed class ImGearRecZoneGUI : IDisposable
	{
		private const string m_strArtGroupName = "[RecZoneGui_Marks]";

		private ImGearPageView			m_ParPageView = null;
		private ImGearARTForms			m_artGUI;
		private ImGearRecognition		m_rec;
		private ImGearRecPage			m_recPage;

		private ImGearARTMark			m_SelMark = null;
		private ImGearRecZone			m_selZone = null;
		private	ImGearRecZone			m_workingZone = null;
		
		private int						m_nOpacity = 35;

		private IGRecToolBar			m_toolBar;
		private ImGearRecZoneGUIProperties m_RecProps;
		private ContextMenu				m_contextMenu = null;
		
		private ImGearRectangle			m_rectImageBounds = null;
		private ImGearRecZoneGUIEditMode	m_EditMode = ImGearRecZoneGUIEditMode.VIEW;

		private ImGearRecZoneGUIType	m_SelectedBtn = ImGearRecZoneGUIType.SELECT;
		private ImGearRecZoneGUICustomToolBar m_custTB = null;
		private int						m_nCustButtonId = -1;		// CustomButtonIndex
		private ImGearRecZoneGUICustomBtnParam m_currCustomBtn = null;

		internal ImGearRGBQuad			m_rgbOCR			= new ImGearRGBQuad(247, 132, 132);
		internal ImGearRGBQuad			m_rgbNoRec			= new ImGearRGBQuad(152, 179, 205);
		internal ImGearRGBQuad			m_rgbUnidentified	= new ImGearRGBQuad(100, 100, 100);

		private	bool					m_bOCRLic;
		private	bool					m_bOCRAsianLic;

		private bool					m_bLicChkEnabled = true;

		#region Constructor and Destructor.

		/// <summary>
		/// Zone Recognition GUI controller constructor.
		/// </summary>
		/// <param name="pageView">Page view control object.</param>
		/// <param name="recognitionEngine">An instantiated recognition engine object.</param>
		public ImGearRecZoneGUI(ImGearPageView pageView, ImGearRecognition recognitionEngine)
		{
			if ((recognitionEngine != null) && (pageView != null))
			{
				m_ParPageView = pageView;
				m_rec= recognitionEngine;
				InitRecGUI();
			}
			else
			{
				ImGearException.ThrowError(ImGearErrorCodes.IG_ERROR_BADARGS, "Neither pageView nor rec may be null.");
			}
		}

		~ImGearRecZoneGUI()
		{
			DisposeInternal();
		}

		/// <summary>
		/// Relases memory and frees references.
		/// </summary>
		public void Dispose()
		{
			DisposeInternal();
			GC.SuppressFinalize(this);
		}

		private bool m_Disposed = false;
		private void DisposeInternal()
		{
			// Guards against a second release when Dispose runs after the finalizer path or is
			// called twice.
			if (!m_Disposed)
			{
				if (m_toolBar != null)
					m_toolBar.Dispose();
				if (m_RecProps != null)
					m_RecProps.Dispose();
				if (m_contextMenu != null)
					m_contextMenu.Dispose();
				m_Disposed = true;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the type of zone the GUI creates next.
		/// </summary>
		/// <param name="zoneType">Zone GUI type.</param>
		public void SetRecGUIZoneType(ImGearRecZoneGUIType zoneType)
		{
			if (zoneType == ImGearRecZoneGUIType.SELECT)
			{
				m_artGUI.ToolBar.Button = ImGearARTMarkType.TYPE_NULL;
			}
			else if (zoneType != ImGearRecZoneGUIType.NULL)
			{
				m_artGUI.ToolBar.Button = ImGearARTMarkType.TYPE_RECTANGLE;
				CreateZoneAttr(zoneType);
			}
			// NULL changes only the stored selection and leaves the annotation tool as it was.
			m_SelectedBtn = zoneType;
		}

		/// <summary>
		/// Shows the recognition toolbar, creating it if necessary.
		/// </summary>
		public void ShowToolBar()
		{
			if (m_toolBar != null)
			{
				if (!m_toolBar.Visible)
				{
					m_toolBar.Show(m_ParPageView);
				}
			}
			else if (AllInit())
			{
				m_toolBar = new IGRecToolBar(this);
				m_toolBar.Show(m_ParPageView);
			}
		}

		/// <summary>
		/// Hides and releases the recognition toolbar.
		/// </summary>
		public void HideToolBar()
		{
			// The toolbar is disposed rather than hidden, so the next ShowToolBar builds a new one
			// that reflects the current customisation.
			if ((m_toolBar != null) && m_toolBar.Visible)
			{
				m_toolBar.Visible = false;
				m_SelectedBtn = ImGearRecZoneGUIType.NULL;
				m_toolBar.Dispose();
				m_toolBar = null;
				m_artGUI.ToolBar.Button = ImGearARTMarkType.TYPE_NULL;
			}
		}

		/// <summary>
		/// Attaches an existing recognition page and an optional annotation page to the GUI.
		/// </summary>
		/// <param name="recognitionPage">Recognition page holding the zones.</param>
		/// <param name="annotationPage">Annotation page or null to create a new one.</param>
		public void CreateRecGUIPage(ImGearRecPage recognitionPage, ImGearARTPage annotationPage)
		{
			// At least one of the two pages must be given.
			if ((recognitionPage == null) && (annotationPage == null))
			{
				ImGearException.ThrowError(ImGearErrorCodes.IG_ERROR_BADARGS, "recPage and artPage cannot both be null.");
			}

			// The image bounds must be set before ShowAllZones, because that method clamps every
			// zone to them.
			m_rectImageBounds = new ImGearRectangle(recognitionPage.Image.Width, recognitionPage.Image.Height);
			m_recPage = recognitionPage;

			if (annotationPage == null)
			{
				// The new annotation page is shown in the view; a page passed in by the caller is
				// assumed to be displayed already.
				m_artGUI.Page = new ImGearARTPage();
				m_ParPageView.Display.ARTPage = m_artGUI.Page;
			}
			else
			{
				m_artGUI.Page = annotationPage;
			}
			// The zone group is added to whichever annotation page is used, so zone marks have a
			// group to go into.
			m_artGUI.Page.Groups.Add(new ImGearARTGroup(m_strArtGroupName, ""));
			ShowAllZones();
		}

		/// <summary>
		/// Imports a raster page into the recognition engine and attaches it to the GUI.
		/// </summary>
		/// <param name="page">Raster page to import.</param>
		/// <param name="annotationPage">Annotation page or null to load one from the page.</param>
		/// <returns>The recognition page, or null if there is no recognition engine.</returns>
		public ImGearRecPage CreateRecGUIPage(ImGearRasterPage page, ImGearARTPage annotationPage)
		{
			if (m_rec == null)
			{
				return null;
			}

			m_rectImageBounds = new ImGearRectangle(page.DIB.Width, page.DIB.Height);

			// Any previously imported recognition page is released before it is replaced by the
			// new import.
			if (m_recPage != null)
			{
				m_recPage.Dispose();
			}
			m_recPage = m_rec.ImportPage(page);

			if (annotationPage == null)
			{
				// Annotations already stored with the raster page are reused, and a blank page is
				// created only if none exist.
				m_artGUI.Page = ImGearART.LoadPage(page);
				if (m_artGUI.Page == null)
				{
					m_artGUI.Page = new ImGearARTPage();
				}
				m_ParPageView.Display.ARTPage = m_artGUI.Page;
			}
			else
			{
				m_artGUI.Page = annotationPage;
			}
			m_artGUI.Page.Groups.Add(new ImGearARTGroup(m_strArtGroupName, ""));
			m_artGUI.Page.Groups[m_strArtGroupName].SendToBack();
			return m_recPage;
		}

		/// <summary>
		/// Redraws all zones.
		/// </summary>
		public void Refresh()
		{
			ShowAllZones();
		}

		/// <summary>
		/// Removes the zone marks from the view.
		/// </summary>
		public void HideZoneMarks()
		{
			m_artGUI.Page.Groups[m_strArtGroupName].RemoveAll();
			m_ParPageView.Update();
		}

		/// <summary>
		/// Drops the custom toolbar and returns to the standard one.
		/// </summary>
		public void RevertToDefaultToolBar()
		{
			if (ToolBarIsVisible)
			{
				HideToolBar();
			}
			m_custTB = null;
		}

		/// <summary>
		/// Removes all zones from the page.
		/// </summary>
		public void ClearAllZones()
		{
			m_recPage.Zones.Clear();
			ShowAllZones();
		}

		/// <summary>
		/// Mouse Down event to hook to imageview.
		/// </summary>
		public void MouseDown(object sender, MouseEventArgs e)
		{
			// The press is ignored before initialisation, outside the image, on a double click, or
			// when it lands on a rectangle in a non-zone annotation group, so ordinary annotations
			// keep their own handling.
			if (AllInit() == false || PointOffImage(e.X, e.Y) == true || e.Clicks > 1 || MarkAndZoneHit(e.X, e.Y, false) == true) return;		// Ignore MD
			if ((e.Button == MouseButtons.Right) && (m_EditMode == ImGearRecZoneGUIEditMode.VIEW))
			{
				if (MarkAndZoneHit(e.X, e.Y, true))
				{
					ShowContext(e.X, e.Y);
				}
			}
			else if ((m_EditMode == ImGearRecZoneGUIEditMode.VIEW) &&
				(e.Button == MouseButtons.Left))
			{
				// The create and modify handlers are attached only for the duration of one left
				// drag. MouseUp detaches them again, so every press must be paired with a release,
				// or CreateMark and ModifyMark would fire once per extra subscription.
				m_artGUI.ToolBar.NotifyCreateMark += new ImGearARTToolBar.DelegateCreateMark(CreateMark);
				m_artGUI.ToolBar.NotifyModifyMark += new ImGearARTToolBar.DelegateModifyMark(ModifyMark);
				m_artGUI.MouseDown(sender,e);
			}
		}

		/// <summary>
		/// Mouse Move event to hook to imageview.
		/// </summary>
		public void MouseMove(object sender, MouseEventArgs e)
		{
			m_artGUI.MouseMove(sender, e);
		}

		/// <summary>
		/// Mouse Up event to hook to imageview.
		/// </summary>
		public void MouseUp(object sender, MouseEventArgs e)
		{
			m_artGUI.MouseUp(sender, e);

			if (e.Button == MouseButtons.Left)
			{
				// Re-selecting the current button builds a fresh working zone, so the next drawn
				// rectangle does not reuse the zone object that was just added to the page.
				SetRecGUIZoneType(m_SelectedBtn);
				m_artGUI.ToolBar.NotifyCreateMark -= new ImGearARTToolBar.DelegateCreateMark (CreateMark);
				m_artGUI.ToolBar.NotifyModifyMark -= new ImGearARTToolBar.DelegateModifyMark(ModifyMark);
			}
		}

		/// <summary>
		/// Serializes custom toolbar into xml format for persistant storage.
		/// </summary>
		/// <param name="path">Folder into which the file is saved.</param>
		public void SaveCustomToolBar(string path)
		{
			// Nothing is written when the toolbar has never been customised.
			if (m_custTB == null) return;

			XmlSerializer ctbSerializer = new XmlSerializer(typeof(ImGearRecZoneGUICustomToolBar));
			using (FileStream fs = new FileStream(path, FileMode.Create))
			{
				// Update the version in the existing data element.
				m_custTB.SaveByIGVersion = ImGearVersion.VersionString;
				ctbSerializer.Serialize(fs,m_custTB);
			}
		}

		/// <summary>
		/// Deserializes toolbar from xml format.
		/// </summary>
		/// <param name="path">Folder where file is located.</param>
		public void LoadCustomToolBar(string path)
		{
			// A missing file leaves the current custom toolbar unchanged.
			if (!File.Exists(path)) return;

			XmlSerializer ctbSerializer = new XmlSerializer(typeof(ImGearRecZoneGUICustomToolBar));
			using (FileStream fs = new FileStream(path, FileMode.Open))
			{
				XmlReaderSettings settings = new XmlReaderSettings();
				// DTDs and external resolution are turned off so a toolbar file cannot pull in
				// external entities during deserialisation.
				settings.DtdProcessing = DtdProcessing.Prohibit;
				settings.XmlResolver = null;
				using (XmlReader reader = XmlReader.Create(fs, settings))
				{
					m_custTB = (ImGearRecZoneGUICustomToolBar)ctbSerializer.Deserialize(reader);
				}
			}
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// The currently selected type / mode of the zone GUI.
		/// </summary>
		public ImGearRecZoneGUIType SelectedButton
		{
			get { return m_SelectedBtn; }
			set { m_SelectedBtn = value; }
		}

		/// <summary>
		/// License checking on zone built-in toolbar buttons.
		/// </summary>
		public bool ToolBarLicenseCheck
		{
			get { return m_bLicChkEnabled; }
			set { m_bLicChkEnabled = value; }
		}

		/// <summary>
		/// Current editing mode of the zone editor.
		/// </summary>
		public ImGearRecZoneGUIEditMode EditMode
		{
			get { return m_EditMode; }
			set
			{
				m_EditMode = value;
				switch (value)
				{
					case ImGearRecZoneGUIEditMode.EDIT:
						// Allow the GUI to be controlled.
						m_artGUI.Mode = ImGearARTModes.ARTFORMSMODE_SELECT;
						break;
					case ImGearRecZoneGUIEditMode.VIEW:
						// Disable GUI control.
						m_artGUI.Mode = ImGearARTModes.ARTFORMSMODE_DISPLAY;
						break;
					default:
						// Cannot happen.
						break;
				}
			}
		}

		/// <summary>
		/// Is the recognition toolbar visible?
		/// </summary>
		public bool ToolBarIsVisible
		{
			get
			{
				if (m_toolBar != null)
				{
					return m_toolBar.Visible;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Is the recognition toolbar customized?
		/// </summary>
		public bool ToolBarIsCustomized
		{
		   get
		   {
			  return !(null == m_custTB);
		   }
		}
		#endregion

		#region Internal Methods

		/// <summary>
		/// Gets a predefined standard zone type color.
		/// </summary>
		/// <param name="znTp">Type of zone</param>
		/// <returns>A standard zone color.</returns>
		internal ImGearRGBQuad CreateStdZoneColor(ImGearRecZoneGUIType znTp)
		{
			switch(znTp)
			{
				case ImGearRecZoneGUIType.OCR:
					return m_rgbOCR;
				case ImGearRecZoneGUIType.NONE:
					return m_rgbNoRec;
				default:
					return m_rgbUnidentified;
			}
		}
		#endregion

		#region Internal Properties

		/// <summary>
        /// Gets or sets the Custom ToolBar.
		/// </summary>
		internal ImGearRecZoneGUICustomToolBar CustomToolBar
		{
			get { return m_custTB; }
			set { m_custTB = value; }
		}

		/// <summary>
		/// The current selected custom button index real index into 
		/// customtoolbar or -1.
		/// </summary>
		internal int CustomButtonIndex
		{
			get { return m_nCustButtonId; }
			set
			{
				// See that we do not go out of bounds.
				if ((value > -1) && (m_custTB != null) &&
					(m_custTB.CustomButtons.Count() - 1 >= value))
				{
					m_nCustButtonId = value;
				}
				else
				{
					m_nCustButtonId = -1;
					// No custom button selected, set the default - select
					// button.
					if (ImGearRecZoneGUIType.CUSTOM == m_SelectedBtn)
					{
						SetRecGUIZoneType(ImGearRecZoneGUIType.SELECT);
						m_artGUI.ToolBar.Button = ImGearARTMarkType.TYPE_NULL;
					}
				}
			}
		}

		/// <summary>
		/// Licensing check on built-in zone buttons.
		/// </summary>
		/// <param name="tp">Zone GUI type.</param>
		internal bool FeatureLicensed(ImGearRecZoneGUIType tp)
		{
			bool bLicensed = false;
			switch(tp)
			{
				case ImGearRecZoneGUIType.OCR:
					// When licence checking is turned off, every built-in zone type is treated as
					// licensed.
					bLicensed = (m_bLicChkEnabled ? m_bOCRLic  : true );
					break;
				case ImGearRecZoneGUIType.OCR_ASIAN:
					bLicensed = (m_bLicChkEnabled ? m_bOCRAsianLic  : true );
					break;
				case ImGearRecZoneGUIType.NONE:
					// The NONE type needs only one of the two OCR licences. Types not listed here
					// are unlicensed.
					bLicensed = (m_bLicChkEnabled ? (m_bOCRLic || m_bOCRAsianLic)  : true );
					break;
			}
			return bLicensed;
		}


		/// <summary>
		///  licensing check on recognition module of zone.
		/// </summary>
		/// <param name="rm">Recognition Module</param>
		internal bool RecModuleIsLicensed(ImGearRecRecognitionModule rm)
		{
			bool bLicensed=false;
			switch(rm)
			{
				case ImGearRecRecognitionModule.OCR:
					// The OCR module is accepted under either the standard or the Asian OCR
					// licence.
					bLicensed = FeatureLicensed(ImGearRecZoneGUIType.OCR_ASIAN)||FeatureLicensed(ImGearRecZoneGUIType.OCR);
					break;
				case ImGearRecRecognitionModule.OCR_ASIAN:
					bLicensed = FeatureLicensed(ImGearRecZoneGUIType.OCR_ASIAN);
					break;
				default:
					bLicensed = FeatureLicensed(ImGearRecZoneGUIType.OCR);
					break;
			}
			return bLicensed;
		}

		/// <summary>
		/// licensing check on filling method of zone.
		/// </summary>
		/// <param name="fm">Filling Method</param>
		internal bool FillingMethodIsLicensed(ImGearRecFillingMethod fm)
		{
			bool bLicensed=false;
			switch(fm)
			{
				case ImGearRecFillingMethod.OCR_ASIAN:
					bLicensed = FeatureLicensed(ImGearRecZoneGUIType.OCR_ASIAN);
					break;
				case ImGearRecFillingMethod.NOISE:
					bLicensed = FeatureLicensed(ImGearRecZoneGUIType.OCR_ASIAN) || FeatureLicensed(ImGearRecZoneGUIType.OCR);
					break;
				default:
					bLicensed = FeatureLicensed(ImGearRecZoneGUIType.OCR);
					break;
			}
			return bLicensed;
		}

		/// <summary>
		/// licensing check on zone 
		/// </summary>
		/// <param name="zn">zone from which to retrieve FillingMethod</param>
		internal bool ZoneIsLicensed(ImGearRecZone zn)
		{
			return FillingMethodIsLicensed(zn.FillingMethod) && RecModuleIsLicensed(zn.RecognitionModule);	
		}
		#endregion

		#region Internal Methods

		/// <summary>
		/// Displays all the zones defined in m_recPage
		/// </summary>
		internal void ShowAllZones()
		{
			// Clean up previous marks
			if (m_artGUI.Page.MarkCount != 0)
			{
				// Only marks in the zone group are removed; marks the user placed in other
				// annotation groups stay on the page.
				m_artGUI.Page.Groups[m_strArtGroupName].RemoveAll();
			}

			// Reset custom button defaults
			m_currCustomBtn = null;
			// Setting the property rather than the field also drops a CUSTOM selection back to
			// SELECT when no custom button remains valid.
			CustomButtonIndex	= -1;

			ImGearRecZone zone;
			for (int i=0; i<m_recPage.Zones.Count; i++)
			{
				zone = m_recPage.Zones[i];
				// Each zone's rectangle is clamped to the image bounds first; the clamped
				// rectangle is then written back to the zone, so a zone lying partly off the image
				// is shrunk in place. For example, with a 1000x800 image a zone from (-20,10) to
				// (1050,900) becomes (0,10) to (1000,800).
				ImGearARTRectangle m = new ImGearARTRectangle(ValidateCorrectZoneBounds(zone.Rect), DetClrFromExistingZone(zone));

				// Update zone rectangle if it has changed to keep this consistent
				zone.Rect.CopyFrom(m.Bounds);

				m.UserData = zone;	// Tie this zone rectangle to the zone object
				// DetClrFromExistingZone sets m_currCustomBtn as a side effect when the zone
				// matches a custom or customized button, so the opacity here follows that match.
				// It is cleared after each zone so the next zone does not inherit it.
				m.Opacity  = (null == m_currCustomBtn) ? m_nOpacity : m_currCustomBtn.Opacity;
				m_artGUI.Page.AddMark(m, ImGearARTCoordinatesType.COORDINATES_PAGE, m_strArtGroupName);

				m_currCustomBtn = null;
			}
			// Zone marks are kept behind all other annotation groups so ordinary annotations
			// remain visible and clickable over them.
			m_artGUI.Page.Groups[m_strArtGroupName].SendToBack();
			m_ParPageView.Update();
		}

		/// <summary>
		/// Replaces a drawn mark with a zone mark and adds the working zone to the page.
		/// </summary>
		/// <param name="m">The drawn rectangle mark.</param>
		internal ImGearRecZone CreateZoneFromMark(ImGearARTRectangle m)
		{
			// A custom button takes precedence over a customized standard button, which in turn
			// takes precedence over the standard colour. CustomButtonIndex must be valid here,
			// because the indexer is used without a bounds check.
			if (m_custTB != null && ImGearRecZoneGUIType.CUSTOM == m_SelectedBtn)
			{
				m_currCustomBtn = m_custTB.CustomButtons[CustomButtonIndex];
			}
			else if (m_custTB != null && m_custTB.ButtonIsCustomized(m_SelectedBtn))
			{
				m_currCustomBtn = m_custTB.GetCustomizedButtonParam(m_SelectedBtn);
			}
			else
			{
				m_currCustomBtn	= null;
				CustomButtonIndex = -1;
			}

			ImGearARTRectangle mk = new ImGearARTRectangle(ValidateCorrectZoneBounds(m.Bounds), (null == m_currCustomBtn) ? CreateStdZoneColor(m_SelectedBtn) : m_currCustomBtn.BackColor);
			mk.Opacity  = (null == m_currCustomBtn) ? m_nOpacity : m_currCustomBtn.Opacity;
 
			// Keep zone updated with modified (correct) bounds.
			m_workingZone.Rect.CopyFrom(mk.Bounds);

			mk.UserData	= m_workingZone;
			m_recPage.Zones.Add(m_workingZone);

			// The rectangle drawn by the user is swapped for a new mark that carries the clamped
			// bounds, the zone colour and the zone in UserData.
			m_artGUI.Page.MarkRemove(m);
			m_artGUI.Page.AddMark(mk, ImGearARTCoordinatesType.COORDINATES_PAGE, m_strArtGroupName);
			m_artGUI.Page.MarkSelect(mk,true);

			return m_workingZone;
		}

		/// <summary>
		/// ToolBar has closed notification.
		/// </summary>
		internal void ToolBarHasClosed()
		{
			m_toolBar = null;
			m_SelectedBtn = ImGearRecZoneGUIType.SELECT;
			m_artGUI.ToolBar.Button = ImGearARTMarkType.TYPE_NULL;
		}

		/// <summary>
		/// Exports zones to a file, prompts the user for a file name.
		/// </summary>
		internal void ExportZonesGUI()
		{
			SaveFileDialog fd = new SaveFileDialog();
			fd.Filter = "Recognition Zone Files (*.zon*)|*.zon*|All files (*.*)|*.*";
			fd.FilterIndex = 0;
			fd.RestoreDirectory = true;
		
			if (DialogResult.OK == fd.ShowDialog())
			{			
				m_recPage.Zones.SaveToFile(fd.FileName);
			}
		}

		/// <summary>
		/// Import zone from a zone file via open file dialog.
		/// </summary>
		internal void ImportZonesGUI()
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "All files (*.*)|*.*";
			fd.FilterIndex = 0;
			fd.RestoreDirectory = true;

			if (DialogResult.OK == fd.ShowDialog())
			{
				m_recPage.Zones.LoadFromFile(fd.FileName);
				ShowAllZones();
			}
		}

		/// <summary>
		/// Uses automatic zoning to mark zone areas.
		/// </summary>
		internal void LocateZonesAuto()
		{
			m_ParPageView.Cursor = Cursors.WaitCursor;
			// Automatic location replaces all existing zones rather than adding to them.
			if (m_recPage.Zones.Count != 0)
			{
				m_recPage.Zones.Clear();
			}
			m_recPage.Zones.Locate();
			m_recPage.Zones.DetectFillingMethod(); 
			ShowAllZones();
			m_ParPageView.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Point needs to be within the image portion of the view to be valid.
		/// </summary>
		internal bool PointOffImage(int X, int Y)
		{
			ImGearPoint []p = new ImGearPoint[2];
			p[0] = new ImGearPoint(m_rectImageBounds.Left, m_rectImageBounds.Top);
			p[1] = new ImGearPoint(m_rectImageBounds.Right, m_rectImageBounds.Bottom);

			using (Graphics g = m_ParPageView.CreateGraphics())
				m_ParPageView.Display.ConvertCoordinates(m_ParPageView, g,ImGearCoordConvModes.COORDCONV_IMAGE_TO_WINDOW, p);

			// The image corners are converted to window coordinates so that a mouse position,
			// which is in window pixels, can be compared against them. The edges count as inside
			// the image.
			return (X < p[0].X || X > p[1].X || Y < p[0].Y || Y > p[1].Y);
		}

		/// <summary>
		/// validates that the zone rectangle is within the image..
		/// </summary>
		/// <param name="znRect">zone rectangle that is possibly out of the image bounds.</param>
		/// <returns>Corrected zone rect.</returns>
		internal ImGearRectangle ValidateCorrectZoneBounds(IImGearRectangle znRect)
		{
			// znRect itself is modified, not a copy, so callers passing a mark's or zone's Bounds
			// have that object clamped as well.
			if (znRect.Left<m_rectImageBounds.Left)
			{
				znRect.Left=m_rectImageBounds.Left;
			}
			if (znRect.Right > m_rectImageBounds.Right)
			{
				znRect.Right=m_rectImageBounds.Right;
			}
			if (znRect.Top  < m_rectImageBounds.Top)
			{
				znRect.Top=m_rectImageBounds.Top;
			}				
			if (znRect.Bottom > m_rectImageBounds.Bottom)
			{
				znRect.Bottom=m_rectImageBounds.Bottom;
			}                
			return new ImGearRectangle(znRect);
		}

		/// <summary>
		/// Gets the standard zone type color for a button.
		/// </summary>
		/// <param name="tp">Zone type.</param>
		/// <returns>Standard color for a tool button.</returns>
		internal Color CreateStdButtonColor(ImGearRecZoneGUIType tp)
		{
			ImGearRGBQuad rgb = CreateStdZoneColor(tp);

			return Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);
		}

		/// <summary>
		/// Refreshes the IGRecToolBar.
		/// </summary>
		internal void UpdateToolbar()
		{
			// The toolbar window is rebuilt from scratch to reflect hidden or customized buttons,
			// and only if it already exists.
			if (null != m_toolBar)
			{
				m_toolBar.Visible = false;
				m_SelectedBtn = ImGearRecZoneGUIType.NULL;
				m_toolBar.Dispose();

				m_toolBar = new IGRecToolBar(this);
				m_toolBar.Show(m_ParPageView);

				m_artGUI.ToolBar.Button = ImGearARTMarkType.TYPE_NULL;
			}
		}


		#endregion


		#region Customizable Toolbar Methods

		/// <summary>
		/// Tells the zone object to remove a built-in button from the toolbar.
		/// </summary>
        /// <param name="buttonId">Standard button Id.</param>
		public void HideStandardButton(ImGearRecZoneGUIType buttonId)
		{
			if (m_custTB == null)
			{
				m_custTB = new ImGearRecZoneGUICustomToolBar();
			}
		    m_custTB.HideButton(buttonId);

			if ((m_toolBar != null) && m_toolBar.Visible)
		    {
				UpdateToolbar();
		    }
		}

		/// <summary>
		/// Determines if zone object is currently hiding the utiliy buttons of the toolbar.
		/// </summary>
		public bool UtilityButtonsAreHidden
		{
			get
			{
				if (null == m_custTB)
				{
					return false;
				}
				return m_custTB.UtilityButtonsHidden;
			}
		}

		/// <summary>
		/// Tells zone object to hide utility buttons of the zone toolbar.
		/// </summary>
		public void HideUtilityButtons()
		{
			if (m_custTB == null)
			{
				m_custTB = new ImGearRecZoneGUICustomToolBar();
			}
		    m_custTB.UtilityButtonsHidden = true;

			if ((m_toolBar != null) && m_toolBar.Visible)
		    {
				UpdateToolbar();
		    }
		}

		/// <summary>
		/// Tells zone object to show the utility buttons of the zone toolbar.
		/// </summary>
		public void ShowUtilityButtons()
		{
			if (m_custTB == null)
			{
				m_custTB = new ImGearRecZoneGUICustomToolBar();
			}
		    m_custTB.UtilityButtonsHidden = false;

			if ((m_toolBar != null) && m_toolBar.Visible)
		    {
				UpdateToolbar();
		    }
		}
		  
		/// <summary>
		/// Is a standard button linked to custom toolbar hidden?
		/// </summary>
        /// <param name="buttonId">Id of standard button.</param>
		public bool ButtonIsHidden(ImGearRecZoneGUIType buttonId)
		{
			if (m_custTB == null)
			{
				return false;
			}
			return m_custTB.ButtonIsHidden(buttonId);
		}
		  
		/// <summary>
		/// Is a standard button linked to custom toolbar customized?
		/// </summary>
        /// <param name="buttonId">Id of standard button.</param>
		public bool ButtonIsCustomized(ImGearRecZoneGUIType buttonId)
		{
			if (m_custTB == null)
			{
				return false;
			}
			return m_custTB.ButtonIsCustomized(buttonId);
		}

		/// <summary>
		/// Tells the zone object to add a built-in button to the toolbar.
		/// </summary>
        /// <param name="buttonId">Standard button id.</param>
		public void ShowStandardButton(ImGearRecZoneGUIType buttonId)
		{
			if (m_custTB == null)
			{
				return;
			}

			if (m_custTB.ButtonIsHidden(buttonId))
			{
				m_custTB.UnHideButton(buttonId);
			}

			if ((m_toolBar != null) && m_toolBar.Visible)
			{
				UpdateToolbar();
			}
		}

		/// <summary>
		/// Customize the behavior of a built-in standard button at run-time
		/// without affecting its predefined properties and behavior.
		/// </summary>
        /// <param name="buttonId">Id of standard button to be customized.</param>
		public void CustomizeButtonDialog(ImGearRecZoneGUIType buttonId)
		{
			if (m_custTB == null)
			{
				m_custTB = new ImGearRecZoneGUICustomToolBar();
			}
			CreateZoneAttr(buttonId);
			try
			{
			   // The working zone built from the standard button's defaults is passed in as the
			   // model to customise.
			   m_RecProps = new ImGearRecZoneGUIProperties(this, m_workingZone,
				  (ImGearRasterPage) this.m_ParPageView.Page, ImGearRecZoneGUIPropertyPageMode.BUTTON_MODIFY, 
					 buttonId, -1);

			   m_RecProps.ShowDialog(m_ParPageView);
			}
			finally
			{
				if (m_RecProps != null)
				{
					m_RecProps.Dispose();
					m_RecProps = null;
				}
			}		
		}

		/// <summary>
		/// Modify a Custom toolbar button.
		/// </summary>
		/// <param name="customButtonId">Id of the button about to be modified.</param>
		public void ModifyCustomButtonDialog(int customButtonId)
		{
			if (m_custTB == null)
			{
				return;
			}

			try
			{
			   m_RecProps = new ImGearRecZoneGUIProperties(this, new ImGearRecZone(),
				  (ImGearRasterPage) this.m_ParPageView.Page, ImGearRecZoneGUIPropertyPageMode.BUTTON_MODIFY, 
					ImGearRecZoneGUIType.CUSTOM, customButtonId);
			   m_RecProps.ShowDialog(m_ParPageView);
			}
			finally
			{
				if (m_RecProps != null)
				{
					m_RecProps.Dispose();
					m_RecProps = null;
				}
			}		
		}

		/// <summary>
		/// Creates a new button for the custiom zone toolbar.  Retrieve ID
		/// from return value.  If ID is -1 no button is created.
		/// </summary>
		public int CreateCustomButtonDialog()
		{
			if (m_custTB == null)
			{
				// We need an instance to store data on, create it here
				m_custTB = new ImGearRecZoneGUICustomToolBar();
			}

		    int ret = -1;
			try
			{
			   m_RecProps = new ImGearRecZoneGUIProperties(this, new ImGearRecZone(), 
				  (ImGearRasterPage) this.m_ParPageView.Page, ImGearRecZoneGUIPropertyPageMode.BUTTON_CREATE, 
					ImGearRecZoneGUIType.CUSTOM, ret);

			    if (DialogResult.OK == m_RecProps.ShowDialog(m_ParPageView))
			    {
				  // The index of the new button is returned only when the dialog is confirmed;
				  // otherwise the result stays -1.
				  ret = m_RecProps.CustomButton.CustBttnIdx;
			    }
			}
			finally
			{
				if (m_RecProps != null)
				{
					m_RecProps.Dispose();
					m_RecProps = null;
				}
			}

			return ret;
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// Are all necessary objects created.
		/// </summary>
		private bool AllInit()
		{
			return ((m_rec != null) && (m_artGUI != null) && (m_recPage != null));
		}

		/// <summary>
		/// Initializes the FormsART object, default ART style, licenses .
		/// </summary>
		private void InitRecGUI()
		{
			// Create the Forms ART object.
			m_artGUI = new ImGearARTForms(m_ParPageView, ImGearARTToolBarModes.TBBM_UNDEFINED);

			// Restrict ART GUI, waiting for user to select tool-bar zone button.
			m_artGUI.Mode = ImGearARTModes.ARTFORMSMODE_DISPLAY;
			m_EditMode	  = ImGearRecZoneGUIEditMode.VIEW;

			// Determine the OCR licenses
			m_bOCRLic		= m_rec.IsFeatureLicensed(ImGearRecLicenseFeature.OCR);
			m_bOCRAsianLic	= m_rec.IsFeatureLicensed(ImGearRecLicenseFeature.OCR_ASIAN);
		}

		/// <summary>
		/// Find a rec zone button match from custom tool bar.
		/// </summary>
		private ImGearRecZoneGUICustomBtnParam FindMatchCustom(ImGearRecZone zn)
		{
			if (m_custTB == null) return null;
			return MatchZoneToCTBButton(zn, m_custTB.CustomButtons);
		}

		/// <summary>
		/// Find a rec zone button match from custom tool bar.
		/// </summary>
		private ImGearRecZoneGUICustomBtnParam FindMatchCustomized(ImGearRecZone zn)
		{
			if (m_custTB == null) return null;
			return MatchZoneToCTBButton(zn, m_custTB.CustomizedButtons);
		}

		/// <summary>
		/// This routine takes a zone file and compares it to the parameters
		/// of the buttons in the customizable toolbar.
		/// </summary>
        /// <param name="zn">The zone which may have changed as a result
        /// of loading a zone file or other user input.</param>
		private ImGearRecZoneGUICustomBtnParam MatchZoneToCTBButton(ImGearRecZone zn, ImGearRecZoneGUICustomBtnParams col)
		{
			if (col == null) return null;		// No buttons at all
			ImGearRecZoneGUICustomBtnParam theButton = null;

			foreach (ImGearRecZoneGUICustomBtnParam chkBtn in col)
			{
				bool isMatch = true;
				if (isMatch && (chkBtn.MatchFlags & ImGearRecZoneGUIMatchingFlags.FILLINGMETHOD) != 0)
				{
					if (zn.FillingMethod != chkBtn.ZnModel.FillingMethod) isMatch = false;
				}
				if (isMatch && (chkBtn.MatchFlags & ImGearRecZoneGUIMatchingFlags.RECMODULE) != 0)
				{
					if (zn.RecognitionModule != chkBtn.ZnModel.RecognitionModule) isMatch = false;
				}
				if (isMatch && (chkBtn.MatchFlags & ImGearRecZoneGUIMatchingFlags.ZONETYPE) != 0)
				{
					if (zn.Type != chkBtn.ZnModel.Type) isMatch = false;
				}
				if (isMatch && (chkBtn.MatchFlags & ImGearRecZoneGUIMatchingFlags.FILTER) != 0)
				{
					if (zn.Filter != chkBtn.ZnModel.Filter) isMatch = false;
				}
				if (isMatch && (chkBtn.MatchFlags & ImGearRecZoneGUIMatchingFlags.CHECKINGFLAGS) != 0)
				{
					if (zn.Checking != chkBtn.ZnModel.Checking) isMatch = false;
				}
			
				if (isMatch)
				{
					theButton = chkBtn;
					break;
				}
			}
			return theButton;
		}

		/// <summary>
		/// This determins the zone color from an existing zone model, derives
		/// the color from the ZoneType.  This is so when we load a zone file
		/// we see different colors for different zones since otherwise we
		/// would see the defaults.
		/// </summary>
        /// <param name="zn">The zone which may have changed as a result
        /// of loading a zone file or other user input.</param>
		private ImGearRGBQuad DetClrFromExistingZone(ImGearRecZone zn)
		{
			ImGearRGBQuad zcolor = m_rgbUnidentified; 
			// Licence checks run before any button matching, so an unlicensed zone is always grey,
			// even if it matches a custom button.
			if (!ZoneIsLicensed(zn)) return zcolor;		// Grey -  default to non licensed zone

			// User supplied toolbar has precendece
			// Does this match a customizable toolbar button
			if (m_custTB != null)
			{
				m_currCustomBtn = FindMatchCustom(zn);
				if (null != m_currCustomBtn)
				{
					zcolor = m_currCustomBtn.BackColor;
				}
				else
				{
					m_currCustomBtn = null;
				}
				if (null == m_currCustomBtn)
				{
					// check in customized buttons
					m_currCustomBtn = FindMatchCustomized(zn);					
					if (null != m_currCustomBtn)
					{
						zcolor = m_currCustomBtn.BackColor;
					}
					else
					{
						m_currCustomBtn = null;
					}
				} 
			}

			// Zones that match no button are coloured by filling method, but only while the
			// matching standard button is not hidden. Otherwise they stay grey like unlicensed
			// zones.
			if (null == m_currCustomBtn)
			{
				// Does not match a CTB button use the default colors and toolbar
				switch(zn.FillingMethod)
				{
					case ImGearRecFillingMethod.UNSPECIFIED:
						if ((m_custTB == null) || !m_custTB.ButtonIsHidden(ImGearRecZoneGUIType.OCR))
							zcolor = m_rgbOCR;
						break;
					case ImGearRecFillingMethod.NOISE:
						if ((m_custTB == null) || !m_custTB.ButtonIsHidden(ImGearRecZoneGUIType.NONE))
							zcolor = m_rgbNoRec;
						break;
				}
			}
			return zcolor;
		}

		/// <summary>
		/// Edits the location of a predefined zone mark.
		/// </summary>
		private bool EditZoneLoc(ImGearARTMark m)
		{
			// A copy of the mark's bounds is clamped, so the comparison below sees a correction.
			ImGearRectangle znRect = ValidateCorrectZoneBounds(new ImGearRectangle(m.Bounds));			
			((ImGearRecZone)m.UserData).Rect.CopyFrom(znRect);

			// Coordinates were corrected, mark has bad coordinates.
			return (false == znRect.Equals(m.Bounds));
		}
	
		/// <summary>
		/// Determines whether a mouse click is on a ART mark.
		/// </summary>
		/// <param name="x">x coordinate of mouse.</param>
		/// <param name="y">y coordinate of mouse.</param>
		/// <param name="recMarksOnly">Only recvalid marks.</param>
		/// <returns></returns>
		private bool MarkAndZoneHit(int x, int y, Boolean recMarksOnly)
		{
			// Transform points mouse to image.
			ImGearPoint []p = new ImGearPoint[1];
			p[0] = new ImGearPoint(x, y);
			using (Graphics g = m_ParPageView.CreateGraphics())
				m_ParPageView.Display.ConvertCoordinates(m_ParPageView, g, ImGearCoordConvModes.COORDCONV_WINDOW_TO_IMAGE, p);

			// Search through the marks.
			foreach (ImGearARTGroup ArtGrp in m_artGUI.Page.Groups)
			{ 
				// With recMarksOnly false, only non-zone groups are searched; with true, only the
				// zone group is searched. The two calls in MouseDown rely on this split.
				if ((recMarksOnly == false) && (ArtGrp.Name == m_strArtGroupName)) continue;
				if ((recMarksOnly == true) && (ArtGrp.Name != m_strArtGroupName)) continue;

				foreach (ImGearARTMark mk in ArtGrp)
				{
					// mouse is within rectangle bounds.
					if (mk is ImGearARTRectangle)
					{
						ImGearARTRectangle rectangleMark = (ImGearARTRectangle)mk;

						ImGearRectangle r = mk.Bounds;
						if ((r.Left <= p[0].X) &&
							(r.Right >= p[0].X) &&
							(r.Top <= p[0].Y) &&
							(r.Bottom >= p[0].Y))
						{
							if (recMarksOnly)
							{
								// A hit on a zone-group rectangle without a zone in UserData
								// counts as a miss, so no context menu is shown for it.
								if ((rectangleMark.UserData == null) || !(rectangleMark.UserData is ImGearRecZone))
								{
									return false;
								}
								// The hit mark and zone are remembered for the context menu's Edit
								// and Delete handlers.
								m_SelMark = rectangleMark;
								m_selZone = (ImGearRecZone)rectangleMark.UserData;
							}
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Produces the context menu for right clicking
		/// </summary>
		private void ShowContext(int x, int y)
		{
			// The previous menu is released here rather than after Show, as its item's click may
			// arrive after Show returns.
			if (m_contextMenu != null)
				m_contextMenu.Dispose();
			ContextMenu contextMenu = new ContextMenu();
			m_contextMenu = contextMenu;
			contextMenu.MenuItems.Add("&Edit Zone...", new EventHandler(this.ZoneEdit_Click));
			contextMenu.MenuItems.Add("-");
			contextMenu.MenuItems.Add("&Delete", new EventHandler(this.ZoneDelete_Click));

			contextMenu.Show(m_ParPageView, new System.Drawing.Point(x, y));
		}

		/// <summary>
		/// Deletes Zone And Its Associated Mark From Array If Possible.
		/// </summary>
		private void ZoneDelete_Click(object sender, EventArgs e)
		{
			if (m_SelMark == null) return;

			ArrayList marks = new ArrayList(1);
			// The zone and its mark are removed together so the page and the view stay in step.
			m_recPage.Zones.Remove((ImGearRecZone)m_SelMark.UserData);
			marks.Add(m_SelMark);
			m_artGUI.Page.RemoveMarks(marks);
			m_SelMark = null;
			m_selZone = null;
			m_ParPageView.Update();
		}

		/// <summary>
		/// Edits a zone.
		/// </summary>
		private void ZoneEdit_Click(object sender, EventArgs e)
		{
			// The handler is attached while the dialog is open so that changes to the zone's
			// rectangle made through the dialog reach ModifyMark.
			m_artGUI.ToolBar.NotifyModifyMark += new ImGearARTToolBar.DelegateModifyMark(ModifyMark);
			try
			{
				m_RecProps = new ImGearRecZoneGUIProperties(this, m_selZone,
					(ImGearRasterPage) this.m_ParPageView.Page, ImGearRecZoneGUIPropertyPageMode.ZONE_MODIFY,
					ImGearRecZoneGUIType.NULL, -1);
				m_RecProps.ShowDialog(m_ParPageView);
			}
			finally
			{
				if (m_RecProps != null)
				{
					m_RecProps.Dispose();
					m_RecProps = null;
				}
			}
			m_artGUI.ToolBar.NotifyModifyMark -= new ImGearARTToolBar.DelegateModifyMark(ModifyMark);
		}

		/// <summary>
		/// Sets the type of zone that will be created on next mouse down/mouse up event.
		/// </summary>
		private void CreateZoneAttr(ImGearRecZoneGUIType znTp)
		{
			// A customized standard button supplies its own zone model, which overrides the
			// built-in defaults for that type.
			if ((m_custTB != null) && m_custTB.ButtonIsCustomized(znTp))
			{
				m_workingZone = m_custTB.GetCustomizedButtonParam(znTp).GetZoneModelClone();
				return;
			}

			switch (znTp)
			{
				case ImGearRecZoneGUIType.OCR_ASIAN:
					m_workingZone = new ImGearRecZone(ImGearRecFillingMethod.OCR_ASIAN, 
													  ImGearRecRecognitionModule.OCR_ASIAN);
					break;
				case ImGearRecZoneGUIType.OCR:
					m_workingZone = new ImGearRecZone(ImGearRecFillingMethod.UNSPECIFIED,
													  ImGearRecRecognitionModule.OCR);
					break;
				case ImGearRecZoneGUIType.CUSTOM:
					// This requires a custom toolbar and a valid CustomButtonIndex.
					m_workingZone		= GetCustomBtnZnProps();
					break;
				case ImGearRecZoneGUIType.NONE:
					m_workingZone = new ImGearRecZone(ImGearRecFillingMethod.NOISE,
													  ImGearRecRecognitionModule.OCR);
					break;
				default:
					// SELECT, NULL - neither are creators
					m_workingZone = null;
					return;
			}
		}

		/// <summary>
		/// Gets the zone properties for the currently selected custom button.
		/// Used when a custom button is created.
		/// </summary>
		private ImGearRecZone GetCustomBtnZnProps()
		{
			return m_custTB.GetCustomButtonParam(CustomButtonIndex).GetZoneModelClone();
		}

		/// <summary>
		/// Gets the zone properties for the currently selected custom button.
        /// Used when a zone button is customized (NOT a created button).
		/// </summary>
		private ImGearRecZone GetCustomizedBtnZnProps()
		{
			return m_custTB.GetCustomizedButtonParam(m_SelectedBtn).GetZoneModelClone();
		}

		/// <summary>
		/// Create a zone from an ART mark.
		/// </summary>
		private void CreateMark(ImGearARTPage Page, ImGearARTMark Mark)
		{
			// A click without a drag produces a rectangle of at most 1x1; it is discarded rather
			// than turned into a zone.
			if (Mark.Bounds.Width <= 1 && Mark.Bounds.Height <= 1)
			{
				m_artGUI.Page.MarkRemove(Mark);
				return;
			}
			
			// CreateZoneFromMark swaps Mark for the zone's own mark and selects that one.
			CreateZoneFromMark((ImGearARTRectangle)Mark);
		}

		/// <summary>
		/// Edit a zone marks bounds to confirm to constraints.
		/// </summary>
		private void ModifyMark(ImGearARTPage Page, ImGearARTMark Mark, ImGearARTModifyReason Reason)
		{
			m_SelMark = Mark;
			m_selZone = (ImGearRecZone)Mark.UserData;

			// Coordinates were corrected, mark has bad coordinates.
			if (false == Mark.Bounds.Equals(((ImGearRecZone)Mark.UserData).Rect))
			{
				if (EditZoneLoc(Mark))
					UpdateSelectedZoneMark();
			}
			// The mark stored for the zone may have been replaced by UpdateSelectedZoneMark, so it
			// is looked up again by its zone before being selected.
			foreach (ImGearARTMark zn in m_artGUI.Page.Groups[m_strArtGroupName])
			{
				if (((ImGearRecZone)zn.UserData) == m_selZone)
				{
					m_artGUI.Page.MarkSelect(zn, true);
					break;
				}
			}
		}

		/// <summary>
		/// Informs the artGUI object to change mark.
		/// </summary>
		internal void UpdateSelectedZoneMark()
		{
			ImGearARTRectangle m = new ImGearARTRectangle(m_selZone.Rect, DetClrFromExistingZone(m_selZone));
			m.Opacity		= (null == m_currCustomBtn) ? m_nOpacity : m_currCustomBtn.Opacity;
			m.UserData		= m_selZone;
			m_artGUI.Page.MarkRemove(m_SelMark);
			m_artGUI.Page.AddMark(m, ImGearARTCoordinatesType.COORDINATES_PAGE, m_strArtGroupName);
			m_artGUI.Page.MarkSelect(m,true);
			m_ParPageView.Update();
			m_currCustomBtn = null;
		}

		#endregion
   }
}
