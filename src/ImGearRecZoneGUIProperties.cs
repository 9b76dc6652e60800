/*
 * A modal dialog that edits either a recognition zone (ZONE_MODIFY) or a toolbar button definition
 * (BUTTON_CREATE, BUTTON_MODIFY). The constructor stores its inputs, takes a working copy of the
 * zone rectangle and removes the tabs that do not apply to the mode. Load then fills the combos
 * and list boxes from the zone, and runs the loader for that mode. Edits collect in working fields
 * (m_rLayoutSave, m_enumChk, m_enumFlt, m_matchFlags) and in the controls, and reach the zone and
 * button parameters only in ApplyUpdates, which OK and Apply call. OK then hands the result to the
 * parent ImGearRecZoneGUI.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using ImageGear.Core;
using ImageGear.Display;
using ImageGear.Recognition;
using ImageGear.Windows.Forms;

namespace ImageGear.Recognition.Forms
{
    /// <summary>
    /// Property sheet for a recognition zone or a zone toolbar button.
    /// </summary>
	internal class ImGearRecZoneGUIProperties : System.Windows.Forms.Form
	{
		#region class data

		private System.Windows.Forms.TextBox txtLeft;
		private System.Windows.Forms.TextBox txtRight;
		private System.Windows.Forms.TextBox txtBottom;
		private System.Windows.Forms.GroupBox gbLayout;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbZoneType;
		private System.Windows.Forms.ComboBox cbFillingMethod;
		private System.Windows.Forms.ComboBox cbRecModule;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox gbChecking;
		private System.Windows.Forms.ListBox lbCheckSelected;
		private System.Windows.Forms.Button btnCheckAdd;
		private System.Windows.Forms.Button btnCheckRemove;
		private System.Windows.Forms.Button btnCheckClrAll;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnApply;
		private System.Windows.Forms.GroupBox gbFilter;
		private System.Windows.Forms.ListBox lbFilterAvailable;
		private System.Windows.Forms.ListBox lbFiltSelected;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Button btnFilterRemove;
		private System.Windows.Forms.Button btnFilterClrAll;

		private ImageGear.Windows.Forms.ImGearPageView pgVLayOutVPreview;
		private System.Windows.Forms.TabPage tabLayOut;
		private System.Windows.Forms.TabPage tabRecAttr;
        private System.Windows.Forms.TabPage tabChkFlgs;
		private System.Windows.Forms.TabPage tabFltFlgs;
		private System.Windows.Forms.Button btnFltAdd;
		private System.Windows.Forms.TextBox txtTop;

		private System.Windows.Forms.ListBox lbCheckAvailable;

        private ImageGear.Core.ImGearRectangle m_rLayoutSave = new ImageGear.Core.ImGearRectangle(0,0);

		private System.Windows.Forms.Label lblLOZnID;
		private System.Windows.Forms.Label lblCFZnID;
		private System.Windows.Forms.Label lblFFZnID;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtPropFaceName;
		private System.Windows.Forms.Button btnSelBtnClr;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TrackBar tbOpacity;
		private System.Windows.Forms.Label lblOpacity;
		private System.Windows.Forms.GroupBox gbBtnProps;
		private System.Windows.Forms.TabPage tabCustmBtn;
		private System.Windows.Forms.TabControl tabCtl1;
		private System.Windows.Forms.TabPage tabMatchFlags;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox cbMtchFillMeth;
		private System.Windows.Forms.CheckBox cbMtchRecMod;
		private System.Windows.Forms.CheckBox cbMtchZoneType;
		private System.Windows.Forms.CheckBox cbMtchFilter;
		private System.Windows.Forms.CheckBox cbMtchChckFlgs;
		private System.Windows.Forms.Label label14;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Index into CustomToolBar.CustomButtons when a CUSTOM button is modified; it also appears
		/// in the window and tab titles.
		/// </summary>
		private int m_nCustBtnId = -1;
        /// <summary>
        /// Working match flags, written to the button in ApplyUpdates. In ZONE_MODIFY the match tab
        /// is never initialized, so this keeps its FILLINGMETHOD default.
        /// </summary>
        private ImageGear.Recognition.Forms.ImGearRecZoneGUIMatchingFlags m_matchFlags = ImGearRecZoneGUIMatchingFlags.FILLINGMETHOD;
		#endregion
		
		#region class construct

		public ImGearRecZoneGUIProperties(ImageGear.Recognition.Forms.ImGearRecZoneGUI Par, 
								ImGearRecZone zn, 
								ImageGear.Core.ImGearRasterPage pg, 
								ImageGear.Recognition.Forms.ImGearRecZoneGUIPropertyPageMode md,
                                ImageGear.Recognition.Forms.ImGearRecZoneGUIType ztBtn,
								int nCustID) 
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_ztBtn = ztBtn;
			m_nCustBtnId = nCustID;
            m_RasPage = pg;
			m_pPar = Par;
			m_propShtMode = md;
			m_RecZone = zn;
			// This is a working copy of the zone rectangle. The text boxes and preview read it,
			// and the zone itself changes only in ApplyUpdates. Button create may be given no zone.
			if (null != m_RecZone)
			{
				m_rLayoutSave.CopyFrom(m_RecZone.Rect);
			}
			// The mode decides which tabs are removed before the form is shown. Any value other
			// than the three handled modes goes to ThrowError.
			if (ImGearRecZoneGUIPropertyPageMode.ZONE_MODIFY  == m_propShtMode) 
            {
				ZoneModifySetUp();
			} 
            else if (ImGearRecZoneGUIPropertyPageMode.BUTTON_CREATE == m_propShtMode)
            {
				BtnCreateSetUp();
			}
            else if (ImGearRecZoneGUIPropertyPageMode.BUTTON_MODIFY == m_propShtMode)
            {
				BtnModifySetUp();
			}
            else
            {
                ImGearException.ThrowError(ImGearErrorCodes.INVALID_INPUT_PARAMETER, "Invalid Property Sheet Mode");
			}	
		}
		#endregion

		#region class destroy
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region private helper functions

		private void ZoneModifySetUp() 
        {
			tabCtl1.Controls.Remove(tabCustmBtn);
            tabCtl1.Controls.Remove(tabMatchFlags);
		}

		private void BtnCreateSetUp() 
        {
			tabCtl1.Controls.Remove(tabLayOut);

			// Button creation may be given no zone, so a blank zone is made here to serve as the
			// model for the new button.
			if (null == m_RecZone) {
				m_RecZone = new ImGearRecZone();
			}
            // Defaults for a new button: text "CUSTOM", opacity 35, mid-gray colour, type CUSTOM,
            // matching on filling method only. The button shares m_RecZone as its zone model.
            m_cusBtnParam = new ImGearRecZoneGUICustomBtnParam("CUSTOM", 35, new ImGearRGBQuad(122,122,122), m_RecZone, ImGearRecZoneGUIType.CUSTOM, ImGearRecZoneGUIMatchingFlags.FILLINGMETHOD);
		}

		private void BtnModifySetUp() 
        {
            // The parameters come from one of three sources: the custom button at m_nCustBtnId, a
            // standard button customized earlier, or fresh parameters built from the standard
            // button type with the parent's standard colour.
            if (ImGearRecZoneGUIType.CUSTOM == m_ztBtn)
            {
                m_cusBtnParam = m_pPar.CustomToolBar.CustomButtons[m_nCustBtnId];
            }
            else if (m_pPar.CustomToolBar.ButtonIsCustomized(m_ztBtn))
            {
                m_cusBtnParam = m_pPar.CustomToolBar.GetCustomizedButtonParam(m_ztBtn);
            }
            else
            {
                m_cusBtnParam = new ImGearRecZoneGUICustomBtnParam(m_ztBtn.ToString(), 35, m_pPar.CreateStdZoneColor(m_ztBtn), m_RecZone, m_ztBtn, ImGearRecZoneGUIMatchingFlags.FILLINGMETHOD); 
            }

			if (null == m_cusBtnParam) {
				ImGearException.ThrowError(ImGearErrorCodes.INVALID_INPUT_PARAMETER, "Button does not yet exist and cannot be modified");
			}
			// From here on every tab edits the button's model zone rather than the zone passed to
			// the constructor.
			m_RecZone = m_cusBtnParam.ZnModel;
			tabCtl1.Controls.Remove(tabLayOut);
		}

		private string GenerateDescStr(ImGearRecZoneGUIPropertyPageMode md) 
        {
			string strDesc = "";
			switch(md) 
            {
				case ImGearRecZoneGUIPropertyPageMode.ZONE_MODIFY:
					strDesc = "Modify Zone";
					break;
				case ImGearRecZoneGUIPropertyPageMode.BUTTON_CREATE:
					strDesc = "Create Custom Button";
					break;
				case ImGearRecZoneGUIPropertyPageMode.BUTTON_MODIFY:
					// For example, a CUSTOM button with id 3 gives "Modify Button: CUSTOM 3".
					// Other button types end in a space instead of a number.
					strDesc = "Modify Button: " + m_ztBtn.ToString() + " " + (m_ztBtn == ImGearRecZoneGUIType.CUSTOM? m_nCustBtnId.ToString():" ");
					break;
				default:
					break;
			}
			return strDesc;
		}
		#endregion		
		
		#region private event handlers

		private void RecGUIZoneProperties_Load(object sender, System.EventArgs e)
		{
			// No Mode, No World, no Good
			if (ImGearRecZoneGUIPropertyPageMode.UNDEFINED == m_propShtMode) 
			{
                ImGearException.ThrowError(ImGearErrorCodes.INVALID_INPUT_PARAMETER, "Property Sheet Mode Invalid");
			} 
			
			//
			//		welcome to the REC attribute tab setup area!
			//

			InitTabRecAttr();

			lblRAZnID.Text = GenerateDescStr(m_propShtMode);

			//
			//		welcome to the CHECKING FLAGS tab setup area!
			//

			m_enumChk = m_RecZone.Checking;
			// m_enumChk and m_enumFlt must be copied from the zone before the list setup runs,
			// because InitSelected_Checking and InitSelected_Filters read these fields and not the
			// zone.
			InitTabCheck();
			lblCFZnID.Text = GenerateDescStr(m_propShtMode);

			//
			//		welcome to the FILTER FLAGS tab setup area!
			//
			
			m_enumFlt = m_RecZone.Filter;
			InitTabfilter();
			lblFFZnID.Text = GenerateDescStr(m_propShtMode);

			// MODIFY ZONE TAB VISUALS

			if (ImGearRecZoneGUIPropertyPageMode.ZONE_MODIFY == m_propShtMode) 
			{
				ZoneModifyLoad();
			}
			if (ImGearRecZoneGUIPropertyPageMode.BUTTON_MODIFY == m_propShtMode) 
			{
				BtnModifyLoad();
			}
			if (ImGearRecZoneGUIPropertyPageMode.BUTTON_CREATE == m_propShtMode) 
			{
				BtnCreateLoad();
			}
			// Selects whichever tab is now first: Layout in zone mode, Rec Attributes in the
			// button modes, since their Layout tab was removed.
			tabCtl1.SelectedIndex = 0;
		}

		private void ZoneModifyLoad() 
		{
			this.Text = "RecGUI Zone Properties";
			InitTabLayout();
			lblLOZnID.Text = "Modify Zone";
		}

		private void BtnCreateLoad() 
		{
			this.Text = "Create Custom Button";
			InitTabCustomBtn();
			InitTabMatchFlags();
		}

		private void BtnModifyLoad() 
        {
			// The id is appended only when it is above zero, so id 0 gives the title "Modify
			// Button CUSTOM " with no number.
			this.Text = "Modify Button " + m_ztBtn.ToString() + " " + (m_nCustBtnId>0? m_nCustBtnId.ToString():"");
			InitTabCustomBtn();
			InitTabMatchFlags();
		}

		private bool ApplyUpdates() 
        {
			// The rectangle is written only in zone mode and only after the user has edited a
			// layout text box once the boxes were filled. m_rLayoutSave is then updated as well,
			// so later previews and parse fallbacks start from the committed rectangle.
			if (ImGearRecZoneGUIPropertyPageMode.ZONE_MODIFY == m_propShtMode && m_bTextInit && m_bLayOutChanged) 
			{
				m_RecZone.Rect.CopyFrom(CreateRectFromTxt());
                m_rLayoutSave.CopyFrom(m_RecZone.Rect);
			}
			// The combos hold enum member names, so Enum.Parse turns the selected text back into
			// the enum value.
			m_RecZone.Type = (ImGearRecZoneType)System.Enum.Parse(typeof(ImGearRecZoneType),cbZoneType.SelectedItem.ToString());
			m_RecZone.FillingMethod = (ImGearRecFillingMethod)System.Enum.Parse(typeof(ImGearRecFillingMethod),cbFillingMethod.SelectedItem.ToString());
			m_RecZone.RecognitionModule = (ImGearRecRecognitionModule)System.Enum.Parse(typeof(ImGearRecRecognitionModule),cbRecModule.SelectedItem.ToString());
			m_RecZone.Checking = m_enumChk;
			m_RecZone.Filter = m_enumFlt;

			if (ImGearRecZoneGUIPropertyPageMode.BUTTON_CREATE == m_propShtMode || 
				ImGearRecZoneGUIPropertyPageMode.BUTTON_MODIFY == m_propShtMode) 
			{
				m_cusBtnParam.Text = txtPropFaceName.Text;
				m_cusBtnParam.Opacity = tbOpacity.Value;
				// Only the red, green and blue channels are kept; the alpha of the chosen colour
				// is dropped.
				m_cusBtnParam.BackColor = new ImGearRGBQuad(btnSelBtnClr.BackColor.R,
															btnSelBtnClr.BackColor.G,
															btnSelBtnClr.BackColor.B);
				m_cusBtnParam.MatchFlags = m_matchFlags;
				m_cusBtnParam.ZnModel = m_RecZone;
			}
			// Always returns true, so btnOK_Click always pushes the result to the parent.
			return true;
		}
		#endregion

		#region private properties

		public ImageGear.Recognition.Forms.ImGearRecZoneGUIPropertyPageMode GetPropSheetMode() 
		{
			return m_propShtMode;
		}
		#endregion
		
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabCtl1 = new System.Windows.Forms.TabControl();
			this.tabLayOut = new System.Windows.Forms.TabPage();
			this.lblLOZnID = new System.Windows.Forms.Label();
			this.btnPreview = new System.Windows.Forms.Button();
			this.pgVLayOutVPreview = new ImageGear.Windows.Forms.ImGearPageView();
			this.gbLayout = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtLeft = new System.Windows.Forms.TextBox();
			this.txtTop = new System.Windows.Forms.TextBox();
			this.txtRight = new System.Windows.Forms.TextBox();
			this.txtBottom = new System.Windows.Forms.TextBox();
			this.tabRecAttr = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblUnLicRecMod = new System.Windows.Forms.Label();
            this.lblUnlicFlMeth = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cbRecModule = new System.Windows.Forms.ComboBox();
			this.cbFillingMethod = new System.Windows.Forms.ComboBox();
			this.cbZoneType = new System.Windows.Forms.ComboBox();
			this.tabFltFlgs = new System.Windows.Forms.TabPage();
			this.lblFFZnID = new System.Windows.Forms.Label();
			this.gbFilter = new System.Windows.Forms.GroupBox();
			this.btnFilterClrAll = new System.Windows.Forms.Button();
			this.btnFilterRemove = new System.Windows.Forms.Button();
			this.btnFltAdd = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lbFiltSelected = new System.Windows.Forms.ListBox();
			this.lbFilterAvailable = new System.Windows.Forms.ListBox();
			this.tabChkFlgs = new System.Windows.Forms.TabPage();
			this.lblCFZnID = new System.Windows.Forms.Label();
			this.gbChecking = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.btnCheckClrAll = new System.Windows.Forms.Button();
			this.btnCheckRemove = new System.Windows.Forms.Button();
			this.btnCheckAdd = new System.Windows.Forms.Button();
			this.lbCheckSelected = new System.Windows.Forms.ListBox();
			this.lbCheckAvailable = new System.Windows.Forms.ListBox();
			this.tabCustmBtn = new System.Windows.Forms.TabPage();
			this.gbBtnProps = new System.Windows.Forms.GroupBox();
			this.txtPropFaceName = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.btnSelBtnClr = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.tbOpacity = new System.Windows.Forms.TrackBar();
			this.lblOpacity = new System.Windows.Forms.Label();
			this.tabMatchFlags = new System.Windows.Forms.TabPage();
			this.label14 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbMtchChckFlgs = new System.Windows.Forms.CheckBox();
			this.cbMtchFilter = new System.Windows.Forms.CheckBox();
			this.cbMtchZoneType = new System.Windows.Forms.CheckBox();
			this.cbMtchRecMod = new System.Windows.Forms.CheckBox();
			this.cbMtchFillMeth = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.lblRAZnID = new System.Windows.Forms.Label();
			this.tabCtl1.SuspendLayout();
			this.tabLayOut.SuspendLayout();
			this.gbLayout.SuspendLayout();
			this.tabRecAttr.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabFltFlgs.SuspendLayout();
			this.gbFilter.SuspendLayout();
			this.tabChkFlgs.SuspendLayout();
			this.gbChecking.SuspendLayout();
			this.tabCustmBtn.SuspendLayout();
			this.gbBtnProps.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbOpacity)).BeginInit();
			this.tabMatchFlags.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabCtl1
			// 
			this.tabCtl1.Controls.Add(this.tabLayOut);
			this.tabCtl1.Controls.Add(this.tabRecAttr);
			this.tabCtl1.Controls.Add(this.tabFltFlgs);
			this.tabCtl1.Controls.Add(this.tabChkFlgs);
			this.tabCtl1.Controls.Add(this.tabCustmBtn);
			this.tabCtl1.Controls.Add(this.tabMatchFlags);
			this.tabCtl1.Location = new System.Drawing.Point(8, 8);
			this.tabCtl1.Name = "tabCtl1";
			this.tabCtl1.SelectedIndex = 0;
			this.tabCtl1.Size = new System.Drawing.Size(464, 300);
			this.tabCtl1.TabIndex = 0;
			// 
			// tabLayOut
			// 
			this.tabLayOut.Controls.Add(this.lblLOZnID);
			this.tabLayOut.Controls.Add(this.btnPreview);
			this.tabLayOut.Controls.Add(this.pgVLayOutVPreview);
			this.tabLayOut.Controls.Add(this.gbLayout);
			this.tabLayOut.Location = new System.Drawing.Point(4, 22);
			this.tabLayOut.Name = "tabLayOut";
			this.tabLayOut.Size = new System.Drawing.Size(456, 274);
			this.tabLayOut.TabIndex = 0;
			this.tabLayOut.Text = "Layout";
			// 
			// lblLOZnID
			// 
			this.lblLOZnID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLOZnID.Location = new System.Drawing.Point(12, 12);
			this.lblLOZnID.Name = "lblLOZnID";
			this.lblLOZnID.Size = new System.Drawing.Size(192, 20);
			this.lblLOZnID.TabIndex = 7;
			this.lblLOZnID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(292, 244);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(75, 20);
			this.btnPreview.TabIndex = 6;
			this.btnPreview.Text = "Preview";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// pgVLayOutVPreview
			// 
			this.pgVLayOutVPreview.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.pgVLayOutVPreview.BindArrowKeyScrolling = false;
			this.pgVLayOutVPreview.Display = null;
			this.pgVLayOutVPreview.HorizontalArrowIncerment = 1;
			this.pgVLayOutVPreview.Location = new System.Drawing.Point(225, 12);
			this.pgVLayOutVPreview.Name = "pgVLayOutVPreview";
			this.pgVLayOutVPreview.NotifyPageDown = null;
			this.pgVLayOutVPreview.NotifyPageUp = null;
			this.pgVLayOutVPreview.Page = null;
			this.pgVLayOutVPreview.Size = new System.Drawing.Size(216, 224);
			this.pgVLayOutVPreview.TabIndex = 5;
			this.pgVLayOutVPreview.VerticalArrowIncerment = 1;
			// 
			// gbLayout
			// 
			this.gbLayout.Controls.Add(this.label4);
			this.gbLayout.Controls.Add(this.label3);
			this.gbLayout.Controls.Add(this.label2);
			this.gbLayout.Controls.Add(this.label1);
			this.gbLayout.Controls.Add(this.txtLeft);
			this.gbLayout.Controls.Add(this.txtTop);
			this.gbLayout.Controls.Add(this.txtRight);
			this.gbLayout.Controls.Add(this.txtBottom);
			this.gbLayout.Location = new System.Drawing.Point(8, 56);
			this.gbLayout.Name = "gbLayout";
			this.gbLayout.Size = new System.Drawing.Size(212, 140);
			this.gbLayout.TabIndex = 4;
			this.gbLayout.TabStop = false;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(108, 88);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 16);
			this.label4.TabIndex = 7;
			this.label4.Text = "Bottom:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 88);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(36, 20);
			this.label3.TabIndex = 6;
			this.label3.Text = "Top:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(112, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(36, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Right:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 46);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "Left:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtLeft
			// 
			this.txtLeft.Location = new System.Drawing.Point(56, 44);
			this.txtLeft.Name = "txtLeft";
			this.txtLeft.Size = new System.Drawing.Size(40, 20);
			this.txtLeft.TabIndex = 0;
			this.txtLeft.TextChanged += new System.EventHandler(this.LayOutTxtChanged);
			// 
			// txtTop
			// 
			this.txtTop.Location = new System.Drawing.Point(56, 88);
			this.txtTop.Name = "txtTop";
			this.txtTop.Size = new System.Drawing.Size(40, 20);
			this.txtTop.TabIndex = 2;
			this.txtTop.TextChanged += new System.EventHandler(this.LayOutTxtChanged);
			// 
			// txtRight
			// 
			this.txtRight.Location = new System.Drawing.Point(152, 44);
			this.txtRight.Name = "txtRight";
			this.txtRight.Size = new System.Drawing.Size(40, 20);
			this.txtRight.TabIndex = 1;
			this.txtRight.TextChanged += new System.EventHandler(this.LayOutTxtChanged);
			// 
			// txtBottom
			// 
			this.txtBottom.Location = new System.Drawing.Point(152, 88);
			this.txtBottom.Name = "txtBottom";
			this.txtBottom.Size = new System.Drawing.Size(40, 20);
			this.txtBottom.TabIndex = 3;
			this.txtBottom.TextChanged += new System.EventHandler(this.LayOutTxtChanged);
			// 
			// tabRecAttr
			// 
			this.tabRecAttr.Controls.Add(this.lblRAZnID);
			this.tabRecAttr.Controls.Add(this.groupBox1);
			this.tabRecAttr.Location = new System.Drawing.Point(4, 22);
			this.tabRecAttr.Name = "tabRecAttr";
			this.tabRecAttr.Size = new System.Drawing.Size(456, 274);
			this.tabRecAttr.TabIndex = 1;
			this.tabRecAttr.Text = "Rec Attributes";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblUnLicRecMod);
            this.groupBox1.Controls.Add(this.lblUnlicFlMeth);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.cbRecModule);
			this.groupBox1.Controls.Add(this.cbFillingMethod);
			this.groupBox1.Controls.Add(this.cbZoneType);
			this.groupBox1.Location = new System.Drawing.Point(54, 54);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(348, 182);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblUnLicRecMod
			// 
			this.lblUnLicRecMod.AutoSize = true;
			this.lblUnLicRecMod.ForeColor = System.Drawing.Color.Red;
			this.lblUnLicRecMod.Location = new System.Drawing.Point(183, 152);
			this.lblUnLicRecMod.Name = "lblUnLicRecMod";
            this.lblUnLicRecMod.Size = new System.Drawing.Size(60, 13);
			this.lblUnLicRecMod.TabIndex = 7;
            this.lblUnLicRecMod.Text = "Unlicensed";
            this.lblUnLicRecMod.Visible = false;
			// 
			// lblUnlicFlMeth
			// 
			this.lblUnlicFlMeth.AutoSize = true;
			this.lblUnlicFlMeth.ForeColor = System.Drawing.Color.Red;
			this.lblUnlicFlMeth.Location = new System.Drawing.Point(183, 109);
			this.lblUnlicFlMeth.Name = "lblUnlicFlMeth";
			this.lblUnlicFlMeth.Size = new System.Drawing.Size(60, 13);
			this.lblUnlicFlMeth.TabIndex = 6;
			this.lblUnlicFlMeth.Text = "Unlicensed";
			this.lblUnlicFlMeth.Visible = false;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 127);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(116, 23);
			this.label7.TabIndex = 5;
			this.label7.Text = "Recognition Module:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 83);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(116, 23);
			this.label6.TabIndex = 4;
			this.label6.Text = "Filling Method:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 39);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(116, 23);
			this.label5.TabIndex = 3;
			this.label5.Text = "Zone Type:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbRecModule
			// 
			this.cbRecModule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRecModule.Location = new System.Drawing.Point(128, 128);
			this.cbRecModule.Name = "cbRecModule";
			this.cbRecModule.Size = new System.Drawing.Size(200, 21);
			this.cbRecModule.TabIndex = 2;
            this.cbRecModule.SelectedValueChanged += new System.EventHandler(this.cbRecModule_SelectedValueChanged);
			// 
			// cbFillingMethod
			// 
			this.cbFillingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFillingMethod.Location = new System.Drawing.Point(128, 84);
			this.cbFillingMethod.Name = "cbFillingMethod";
			this.cbFillingMethod.Size = new System.Drawing.Size(200, 21);
			this.cbFillingMethod.TabIndex = 1;
            this.cbFillingMethod.SelectedValueChanged += new System.EventHandler(this.cbFillingMethod_SelectedValueChanged);
			// 
			// cbZoneType
			// 
			this.cbZoneType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbZoneType.Location = new System.Drawing.Point(128, 40);
			this.cbZoneType.Name = "cbZoneType";
			this.cbZoneType.Size = new System.Drawing.Size(200, 21);
			this.cbZoneType.TabIndex = 0;
			// 
			// tabFltFlgs
			// 
			this.tabFltFlgs.Controls.Add(this.lblFFZnID);
			this.tabFltFlgs.Controls.Add(this.gbFilter);
			this.tabFltFlgs.Location = new System.Drawing.Point(4, 22);
			this.tabFltFlgs.Name = "tabFltFlgs";
			this.tabFltFlgs.Size = new System.Drawing.Size(456, 274);
			this.tabFltFlgs.TabIndex = 3;
			this.tabFltFlgs.Text = "Filter Flags";
			// 
			// lblFFZnID
			// 
			this.lblFFZnID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblFFZnID.Location = new System.Drawing.Point(12, 12);
			this.lblFFZnID.Name = "lblFFZnID";
			this.lblFFZnID.Size = new System.Drawing.Size(192, 20);
			this.lblFFZnID.TabIndex = 1;
			this.lblFFZnID.Text = "Modify Zone";
			this.lblFFZnID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbFilter
			// 
			this.gbFilter.Controls.Add(this.btnFilterClrAll);
			this.gbFilter.Controls.Add(this.btnFilterRemove);
			this.gbFilter.Controls.Add(this.btnFltAdd);
			this.gbFilter.Controls.Add(this.label11);
			this.gbFilter.Controls.Add(this.label10);
			this.gbFilter.Controls.Add(this.lbFiltSelected);
			this.gbFilter.Controls.Add(this.lbFilterAvailable);
			this.gbFilter.Location = new System.Drawing.Point(28, 28);
			this.gbFilter.Name = "gbFilter";
			this.gbFilter.Size = new System.Drawing.Size(400, 220);
			this.gbFilter.TabIndex = 0;
			this.gbFilter.TabStop = false;
			// 
			// btnFilterClrAll
			// 
			this.btnFilterClrAll.Location = new System.Drawing.Point(156, 108);
			this.btnFilterClrAll.Name = "btnFilterClrAll";
			this.btnFilterClrAll.Size = new System.Drawing.Size(88, 23);
			this.btnFilterClrAll.TabIndex = 6;
			this.btnFilterClrAll.Text = "Remove All";
			this.btnFilterClrAll.Click += new System.EventHandler(this.btnFilterClrAll_Click);
			// 
			// btnFilterRemove
			// 
			this.btnFilterRemove.Location = new System.Drawing.Point(156, 76);
			this.btnFilterRemove.Name = "btnFilterRemove";
			this.btnFilterRemove.Size = new System.Drawing.Size(88, 23);
			this.btnFilterRemove.TabIndex = 5;
			this.btnFilterRemove.Text = "<- Remove";
			this.btnFilterRemove.Click += new System.EventHandler(this.btnFilterRemove_Click);
			// 
			// btnFltAdd
			// 
			this.btnFltAdd.Location = new System.Drawing.Point(156, 44);
			this.btnFltAdd.Name = "btnFltAdd";
			this.btnFltAdd.Size = new System.Drawing.Size(88, 23);
			this.btnFltAdd.TabIndex = 4;
			this.btnFltAdd.Text = "Add ->";
			this.btnFltAdd.Click += new System.EventHandler(this.btnFltAdd_Click);
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(276, 188);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(100, 23);
			this.label11.TabIndex = 3;
			this.label11.Text = "Selected";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(28, 188);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(100, 23);
			this.label10.TabIndex = 2;
			this.label10.Text = "Available";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lbFiltSelected
			// 
			this.lbFiltSelected.Location = new System.Drawing.Point(264, 24);
			this.lbFiltSelected.Name = "lbFiltSelected";
			this.lbFiltSelected.Size = new System.Drawing.Size(124, 160);
			this.lbFiltSelected.TabIndex = 1;
			// 
			// lbFilterAvailable
			// 
			this.lbFilterAvailable.Location = new System.Drawing.Point(12, 24);
			this.lbFilterAvailable.Name = "lbFilterAvailable";
			this.lbFilterAvailable.Size = new System.Drawing.Size(124, 160);
			this.lbFilterAvailable.TabIndex = 0;
			// 
			// tabChkFlgs
			// 
			this.tabChkFlgs.Controls.Add(this.lblCFZnID);
			this.tabChkFlgs.Controls.Add(this.gbChecking);
			this.tabChkFlgs.Location = new System.Drawing.Point(4, 22);
			this.tabChkFlgs.Name = "tabChkFlgs";
			this.tabChkFlgs.Size = new System.Drawing.Size(456, 274);
			this.tabChkFlgs.TabIndex = 2;
			this.tabChkFlgs.Text = "Checking Flags";
			// 
			// lblCFZnID
			// 
			this.lblCFZnID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCFZnID.Location = new System.Drawing.Point(12, 12);
			this.lblCFZnID.Name = "lblCFZnID";
			this.lblCFZnID.Size = new System.Drawing.Size(192, 20);
			this.lblCFZnID.TabIndex = 1;
			this.lblCFZnID.Text = "Modify Zone";
			this.lblCFZnID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbChecking
			// 
			this.gbChecking.Controls.Add(this.label9);
			this.gbChecking.Controls.Add(this.label8);
			this.gbChecking.Controls.Add(this.btnCheckClrAll);
			this.gbChecking.Controls.Add(this.btnCheckRemove);
			this.gbChecking.Controls.Add(this.btnCheckAdd);
			this.gbChecking.Controls.Add(this.lbCheckSelected);
			this.gbChecking.Controls.Add(this.lbCheckAvailable);
			this.gbChecking.Location = new System.Drawing.Point(8, 32);
			this.gbChecking.Name = "gbChecking";
			this.gbChecking.Size = new System.Drawing.Size(440, 220);
			this.gbChecking.TabIndex = 0;
			this.gbChecking.TabStop = false;
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(298, 188);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(100, 23);
			this.label9.TabIndex = 6;
			this.label9.Text = "Selected";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(42, 188);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 23);
			this.label8.TabIndex = 5;
			this.label8.Text = "Available";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnCheckClrAll
			// 
			this.btnCheckClrAll.Location = new System.Drawing.Point(180, 108);
			this.btnCheckClrAll.Name = "btnCheckClrAll";
			this.btnCheckClrAll.Size = new System.Drawing.Size(80, 23);
			this.btnCheckClrAll.TabIndex = 4;
			this.btnCheckClrAll.Text = "Remove All";
			this.btnCheckClrAll.Click += new System.EventHandler(this.btnCheckClrAll_Click);
			// 
			// btnCheckRemove
			// 
			this.btnCheckRemove.Location = new System.Drawing.Point(180, 76);
			this.btnCheckRemove.Name = "btnCheckRemove";
			this.btnCheckRemove.Size = new System.Drawing.Size(80, 23);
			this.btnCheckRemove.TabIndex = 3;
			this.btnCheckRemove.Text = "<- Remove";
			this.btnCheckRemove.Click += new System.EventHandler(this.btnCheckRemove_Click);
			// 
			// btnCheckAdd
			// 
			this.btnCheckAdd.Location = new System.Drawing.Point(180, 44);
			this.btnCheckAdd.Name = "btnCheckAdd";
			this.btnCheckAdd.Size = new System.Drawing.Size(80, 23);
			this.btnCheckAdd.TabIndex = 2;
			this.btnCheckAdd.Text = "Add ->";
			this.btnCheckAdd.Click += new System.EventHandler(this.btnCheckAdd_Click);
			// 
			// lbCheckSelected
			// 
			this.lbCheckSelected.Location = new System.Drawing.Point(268, 24);
			this.lbCheckSelected.Name = "lbCheckSelected";
			this.lbCheckSelected.Size = new System.Drawing.Size(160, 160);
			this.lbCheckSelected.TabIndex = 1;
			// 
			// lbCheckAvailable
			// 
			this.lbCheckAvailable.Location = new System.Drawing.Point(12, 24);
			this.lbCheckAvailable.Name = "lbCheckAvailable";
			this.lbCheckAvailable.Size = new System.Drawing.Size(160, 160);
			this.lbCheckAvailable.TabIndex = 0;
			// 
			// tabCustmBtn
			// 
			this.tabCustmBtn.Controls.Add(this.gbBtnProps);
			this.tabCustmBtn.Location = new System.Drawing.Point(4, 22);
			this.tabCustmBtn.Name = "tabCustmBtn";
			this.tabCustmBtn.Size = new System.Drawing.Size(456, 274);
			this.tabCustmBtn.TabIndex = 4;
			this.tabCustmBtn.Text = "Button Properties";
			// 
			// gbBtnProps
			// 
			this.gbBtnProps.Controls.Add(this.txtPropFaceName);
			this.gbBtnProps.Controls.Add(this.label12);
			this.gbBtnProps.Controls.Add(this.btnSelBtnClr);
			this.gbBtnProps.Controls.Add(this.label13);
			this.gbBtnProps.Controls.Add(this.tbOpacity);
			this.gbBtnProps.Controls.Add(this.lblOpacity);
			this.gbBtnProps.Location = new System.Drawing.Point(54, 36);
			this.gbBtnProps.Name = "gbBtnProps";
			this.gbBtnProps.Size = new System.Drawing.Size(348, 196);
			this.gbBtnProps.TabIndex = 6;
			this.gbBtnProps.TabStop = false;
			// 
			// txtPropFaceName
			// 
			this.txtPropFaceName.Location = new System.Drawing.Point(140, 88);
			this.txtPropFaceName.Name = "txtPropFaceName";
			this.txtPropFaceName.Size = new System.Drawing.Size(116, 20);
			this.txtPropFaceName.TabIndex = 1;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(12, 92);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(108, 16);
			this.label12.TabIndex = 0;
			this.label12.Text = "Button Text:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSelBtnClr
			// 
			this.btnSelBtnClr.BackColor = System.Drawing.Color.Yellow;
			this.btnSelBtnClr.Location = new System.Drawing.Point(140, 44);
			this.btnSelBtnClr.Name = "btnSelBtnClr";
			this.btnSelBtnClr.Size = new System.Drawing.Size(24, 24);
			this.btnSelBtnClr.TabIndex = 2;
			this.btnSelBtnClr.UseVisualStyleBackColor = false;
			this.btnSelBtnClr.Click += new System.EventHandler(this.btnSelBtnClr_Click);
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(12, 48);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(108, 20);
			this.label13.TabIndex = 3;
			this.label13.Text = "Button/Zone Color:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbOpacity
			// 
			this.tbOpacity.Location = new System.Drawing.Point(140, 128);
			this.tbOpacity.Maximum = 255;
			this.tbOpacity.Minimum = 1;
			this.tbOpacity.Name = "tbOpacity";
			this.tbOpacity.Size = new System.Drawing.Size(192, 45);
			this.tbOpacity.TabIndex = 4;
			this.tbOpacity.Value = 32;
			this.tbOpacity.ValueChanged += new System.EventHandler(this.tbOpacity_ValueChanged);
			// 
			// lblOpacity
			// 
			this.lblOpacity.Location = new System.Drawing.Point(12, 136);
			this.lblOpacity.Name = "lblOpacity";
			this.lblOpacity.Size = new System.Drawing.Size(108, 20);
			this.lblOpacity.TabIndex = 5;
			this.lblOpacity.Text = "Zone Mark Opacity:";
			this.lblOpacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tabMatchFlags
			// 
			this.tabMatchFlags.Controls.Add(this.label14);
			this.tabMatchFlags.Controls.Add(this.groupBox2);
			this.tabMatchFlags.Location = new System.Drawing.Point(4, 22);
			this.tabMatchFlags.Name = "tabMatchFlags";
			this.tabMatchFlags.Size = new System.Drawing.Size(456, 274);
			this.tabMatchFlags.TabIndex = 5;
			this.tabMatchFlags.Text = "Matching Flags";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(56, 32);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(352, 48);
			this.label14.TabIndex = 1;
			this.label14.Text = "These flags have no effect on the RecZones or Recognition process. They only affe" +
				"ct the matching of zone colors to Custom or Modified buttons.";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbMtchChckFlgs);
			this.groupBox2.Controls.Add(this.cbMtchFilter);
			this.groupBox2.Controls.Add(this.cbMtchZoneType);
			this.groupBox2.Controls.Add(this.cbMtchRecMod);
			this.groupBox2.Controls.Add(this.cbMtchFillMeth);
			this.groupBox2.Location = new System.Drawing.Point(108, 96);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(240, 136);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			// 
			// cbMtchChckFlgs
			// 
			this.cbMtchChckFlgs.Location = new System.Drawing.Point(8, 104);
			this.cbMtchChckFlgs.Name = "cbMtchChckFlgs";
			this.cbMtchChckFlgs.Size = new System.Drawing.Size(216, 24);
			this.cbMtchChckFlgs.TabIndex = 4;
			this.cbMtchChckFlgs.Text = "Checking Flags";
			this.cbMtchChckFlgs.CheckedChanged += new System.EventHandler(this.cbMatchChanged);
			// 
			// cbMtchFilter
			// 
			this.cbMtchFilter.Location = new System.Drawing.Point(8, 80);
			this.cbMtchFilter.Name = "cbMtchFilter";
			this.cbMtchFilter.Size = new System.Drawing.Size(216, 24);
			this.cbMtchFilter.TabIndex = 3;
			this.cbMtchFilter.Text = "Filter Flags";
			this.cbMtchFilter.CheckedChanged += new System.EventHandler(this.cbMatchChanged);
			// 
			// cbMtchZoneType
			// 
			this.cbMtchZoneType.Location = new System.Drawing.Point(8, 56);
			this.cbMtchZoneType.Name = "cbMtchZoneType";
			this.cbMtchZoneType.Size = new System.Drawing.Size(216, 24);
			this.cbMtchZoneType.TabIndex = 2;
			this.cbMtchZoneType.Text = "ZoneType";
			this.cbMtchZoneType.CheckedChanged += new System.EventHandler(this.cbMatchChanged);
			// 
			// cbMtchRecMod
			// 
			this.cbMtchRecMod.Location = new System.Drawing.Point(8, 40);
			this.cbMtchRecMod.Name = "cbMtchRecMod";
			this.cbMtchRecMod.Size = new System.Drawing.Size(216, 16);
			this.cbMtchRecMod.TabIndex = 1;
			this.cbMtchRecMod.Text = "Recognition Module";
			this.cbMtchRecMod.CheckedChanged += new System.EventHandler(this.cbMatchChanged);
			// 
			// cbMtchFillMeth
			// 
			this.cbMtchFillMeth.Location = new System.Drawing.Point(8, 16);
			this.cbMtchFillMeth.Name = "cbMtchFillMeth";
			this.cbMtchFillMeth.Size = new System.Drawing.Size(216, 24);
			this.cbMtchFillMeth.TabIndex = 0;
			this.cbMtchFillMeth.Text = "Filling Method";
			this.cbMtchFillMeth.CheckedChanged += new System.EventHandler(this.cbMatchChanged);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(216, 316);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(304, 316);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(392, 316);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 3;
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// lblRAZnID
			// 
			this.lblRAZnID.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRAZnID.Location = new System.Drawing.Point(12, 12);
			this.lblRAZnID.Name = "lblRAZnID";
			this.lblRAZnID.Size = new System.Drawing.Size(192, 20);
			this.lblRAZnID.TabIndex = 1;
			this.lblRAZnID.Text = "Modify Zone";
			this.lblRAZnID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ImGearRecZoneGUIProperties
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(482, 344);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabCtl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImGearRecZoneGUIProperties";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.RecGUIZoneProperties_Load);
			this.tabCtl1.ResumeLayout(false);
			this.tabLayOut.ResumeLayout(false);
			this.gbLayout.ResumeLayout(false);
			this.gbLayout.PerformLayout();
			this.tabRecAttr.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabFltFlgs.ResumeLayout(false);
			this.gbFilter.ResumeLayout(false);
			this.tabChkFlgs.ResumeLayout(false);
			this.gbChecking.ResumeLayout(false);
			this.tabCustmBtn.ResumeLayout(false);
			this.gbBtnProps.ResumeLayout(false);
			this.gbBtnProps.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbOpacity)).EndInit();
			this.tabMatchFlags.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region private event handlers
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (ApplyUpdates())
			{
				// After the updates, each mode reports to the parent: zone mode refreshes the
				// selected zone mark, create mode adds a new custom button, and modify mode
				// records the customized button for m_ztBtn and m_nCustBtnId.
				if (m_propShtMode == ImGearRecZoneGUIPropertyPageMode.ZONE_MODIFY)
				{
					m_pPar.UpdateSelectedZoneMark();
				}


				if (m_propShtMode == ImGearRecZoneGUIPropertyPageMode.BUTTON_CREATE)
				{
					m_pPar.CustomToolBar.AddCustomButton(m_cusBtnParam);
				}


				if (m_propShtMode == ImGearRecZoneGUIPropertyPageMode.BUTTON_MODIFY)
				{
					m_pPar.CustomToolBar.AddCustomizedButton(m_cusBtnParam, m_ztBtn, m_nCustBtnId);
				}
			}
			// The form closes after OK whether or not anything changed.
			this.Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			ApplyUpdates();
			// Refills the layout text boxes and the preview from m_rLayoutSave, which ApplyUpdates
			// may have just changed.
			InitTabLayout();
		}

		private void InitTabLayout() 
		{
				txtLeft.Text		= m_rLayoutSave.Left.ToString();
				txtRight.Text		= m_rLayoutSave.Right.ToString();
				txtBottom.Text		= m_rLayoutSave.Bottom.ToString();
				txtTop.Text			= m_rLayoutSave.Top.ToString();

                // A new page display is built on the raster page each time, and its layout image
                // rectangle is then set to the working rectangle.
                pgVLayOutVPreview.Display = new ImGearPageDisplay(m_RasPage);

				IImGearRectangle TmpRect = pgVLayOutVPreview.Display.Layout.ImageRect;
				TmpRect.Left = m_rLayoutSave.Left;
				TmpRect.Right = m_rLayoutSave.Right;
				TmpRect.Top = m_rLayoutSave.Top;
				TmpRect.Bottom = m_rLayoutSave.Bottom;

				// A wider-than-tall rectangle fits by width, otherwise by height. For example,
				// 200x50 gives FIT_WIDTH and a square gives FIT_HEIGHT.
				if (TmpRect.Width > TmpRect.Height) {
					pgVLayOutVPreview.Display.Layout.FitMode = ImGearFitModes.FIT_WIDTH;
				} else {
					pgVLayOutVPreview.Display.Layout.FitMode = ImGearFitModes.FIT_HEIGHT;
				}
				pgVLayOutVPreview.Update();
				// The first time this runs the flag is still false while the boxes are filled, so
				// that filling does not count as a user change. Later refills, after Apply or
				// Preview, do set m_bLayOutChanged.
				m_bTextInit = true;			
		}

		private void LayOutTxtChanged(object sender, System.EventArgs e)
		{
			if (m_bTextInit) m_bLayOutChanged = true;
		}

		private ImageGear.Core.ImGearRectangle CreateRectFromTxt() 
		{
			// Parses the four layout boxes into a new rectangle. On text that does not parse,
			// overflows Int32, or is inverted, it returns a copy of m_rLayoutSave instead.
			ImageGear.Core.ImGearRectangle tmpRect = new ImGearRectangle(0,0);

			try 
			{
				tmpRect.Left = Int32.Parse(txtLeft.Text);
				tmpRect.Right = Int32.Parse(txtRight.Text);
				tmpRect.Top = Int32.Parse(txtTop.Text);
				tmpRect.Bottom = Int32.Parse(txtBottom.Text);
				
                // An inverted rectangle is sent through the same fallback as unparsable text. For
                // example, Left 100 and Right 50 gives the last saved rectangle back. Any other
                // exception, including one from ValidateCorrectZoneBounds, is not caught here.
                if ((tmpRect.Left > tmpRect.Right) || (tmpRect.Top > tmpRect.Bottom))
				{
                    throw new FormatException();
				} 
                else
                {
                    m_pPar.ValidateCorrectZoneBounds(tmpRect);
                }
			} 
			catch (FormatException)
			{
				tmpRect.CopyFrom(m_rLayoutSave); 
			} 
			catch (OverflowException) 
			{
				tmpRect.CopyFrom(m_rLayoutSave);
			}
			return tmpRect;
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			// Preview changes only the working rectangle, not the zone. Bad text is replaced in
			// the boxes by the last good values when InitTabLayout refills them.
			m_rLayoutSave.CopyFrom(CreateRectFromTxt());
			InitTabLayout();
		}

		private void InitTabRecAttr() 
		{
			// The zone type combo lists every name. The filling method and recognition module
			// combos list only the values the parent reports as licensed.
			cbZoneType.Items.AddRange(System.Enum.GetNames(typeof(ImGearRecZoneType)));

            foreach (ImGearRecFillingMethod i in System.Enum.GetValues(typeof(ImGearRecFillingMethod)))
            {
                if (m_pPar.FillingMethodIsLicensed(i))
                    cbFillingMethod.Items.Add(i.ToString());
            }

            foreach (ImGearRecRecognitionModule i in System.Enum.GetValues(typeof(ImGearRecRecognitionModule)))
            {
                if (m_pPar.RecModuleIsLicensed(i))
                    cbRecModule.Items.Add(i.ToString());
            }
			SetComboSels();
		}

		private void SetComboSels() 
		{
			// CASE: Filling Method Not Licensed

			if (!cbFillingMethod.Items.Contains(m_RecZone.FillingMethod.ToString()))
			{
				// The zone's current filling method is not licensed. It is recorded, flagged with
				// the red label, and added to the combo so the combo can still show it as
				// selected.
				m_uUnLicFill = (int) m_RecZone.FillingMethod;
				lblUnlicFlMeth.Visible = true;
				cbFillingMethod.Items.Add(m_RecZone.FillingMethod.ToString());
			} 
			// Setting SelectedItem fires cbFillingMethod_SelectedValueChanged. Since the item
			// matches the recorded unlicensed value, nothing is removed at this point.
			cbFillingMethod.SelectedItem = m_RecZone.FillingMethod.ToString();
			

			// CASE: Rec Module Not Licensed

			if (!cbRecModule.Items.Contains(m_RecZone.RecognitionModule.ToString()))
			{
				m_uUnlicRecModule = (int) m_RecZone.RecognitionModule;
				lblUnLicRecMod.Visible = true;
				cbRecModule.Items.Add(m_RecZone.RecognitionModule.ToString());
			} 
			cbRecModule.SelectedItem = m_RecZone.RecognitionModule.ToString();

			// ZoneType must be an enumeration, no unlicensed option.

			cbZoneType.SelectedItem = m_RecZone.Type.ToString(); 		
		}

		private void cbFillingMethod_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Once the user picks anything other than the unlicensed entry, the label is hidden,
			// the entry is removed from the combo and the marker is reset to -1, so the unlicensed
			// value cannot be chosen again.
			if (lblUnlicFlMeth.Visible || -1!=m_uUnLicFill) 
			{
				if (((ComboBox)sender).SelectedItem.ToString() != ((ImGearRecFillingMethod)m_uUnLicFill).ToString())
				{
					lblUnlicFlMeth.Visible = false;
					cbFillingMethod.Items.Remove(((ImGearRecFillingMethod)m_uUnLicFill).ToString());
					m_uUnLicFill = -1;
				}
			}
		}

		private void cbRecModule_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Follows the same pattern as the filling method handler: choosing a licensed module
			// removes the unlicensed entry for good.
			if (lblUnLicRecMod.Visible || -1!=m_uUnlicRecModule) 
			{
				if (((ComboBox)sender).SelectedItem.ToString() != ((ImGearRecRecognitionModule)m_uUnlicRecModule).ToString())
				{
					lblUnLicRecMod.Visible = false;
					cbRecModule.Items.Remove(((ImGearRecRecognitionModule)m_uUnlicRecModule).ToString());
					m_uUnlicRecModule= -1;
				}
			}
		}

		private void InitTabMatchFlags() 
		{
			// The checkboxes start from the match flags of the button being edited.
			m_matchFlags = m_cusBtnParam.MatchFlags;
			// Setting Checked fires cbMatchChanged, which rebuilds the same bits, so m_matchFlags
			// ends up equal to the button's flags.
			cbMtchChckFlgs.Checked = ((m_matchFlags & ImGearRecZoneGUIMatchingFlags.CHECKINGFLAGS) !=0);
			cbMtchFillMeth.Checked = ((m_matchFlags & ImGearRecZoneGUIMatchingFlags.FILLINGMETHOD) !=0);
			cbMtchRecMod.Checked   = ((m_matchFlags & ImGearRecZoneGUIMatchingFlags.RECMODULE) !=0);
			cbMtchFilter.Checked   = ((m_matchFlags & ImGearRecZoneGUIMatchingFlags.FILTER) !=0);
			cbMtchZoneType.Checked = ((m_matchFlags & ImGearRecZoneGUIMatchingFlags.ZONETYPE) !=0);
		}

		private void cbMatchChanged(object sender, System.EventArgs e)
		{
			// The flag is chosen by the checkbox Text. If a Text is changed without changing the
			// matching string here, the handler falls through and changes nothing.
			bool bChecked = ((CheckBox)sender).Checked;
			string strText = ((CheckBox)sender).Text;

			if (strText == "Filling Method")
			{
				if (bChecked == true)
				{
					m_matchFlags = (m_matchFlags | ImGearRecZoneGUIMatchingFlags.FILLINGMETHOD);
				} 
				else 
				{
					m_matchFlags = (m_matchFlags & ~ImGearRecZoneGUIMatchingFlags.FILLINGMETHOD);
				}
				return;
			} 

			if (strText == "Recognition Module")
			{
				if (bChecked == true)
				{
					m_matchFlags = (m_matchFlags | ImGearRecZoneGUIMatchingFlags.RECMODULE);
				} 
				else 
				{
					m_matchFlags = (m_matchFlags & ~ImGearRecZoneGUIMatchingFlags.RECMODULE);
				}
				return;
			} 

			if (strText == "ZoneType")
			{
				if (bChecked == true)
				{
					m_matchFlags = (m_matchFlags | ImGearRecZoneGUIMatchingFlags.ZONETYPE);
				} 
				else 
				{
					m_matchFlags = (m_matchFlags & ~ImGearRecZoneGUIMatchingFlags.ZONETYPE);
				}
				return;
			}

			if (strText == "Filter Flags")
			{
				if (bChecked == true)
				{
					m_matchFlags = (m_matchFlags | ImGearRecZoneGUIMatchingFlags.FILTER);
				} 
				else 
				{
					m_matchFlags = (m_matchFlags & ~ImGearRecZoneGUIMatchingFlags.FILTER);
				}
				return;
			}
			
			if (strText == "Checking Flags")
			{
				if (bChecked == true)
				{
					m_matchFlags = (m_matchFlags | ImGearRecZoneGUIMatchingFlags.CHECKINGFLAGS);
				} 
				else 
				{
					m_matchFlags = (m_matchFlags & ~ImGearRecZoneGUIMatchingFlags.CHECKINGFLAGS);
				}
				return;
			}
		}

		private void InitTabCheck() 
		{
			if (0 != lbCheckAvailable.Items.Count) 
			{
				lbCheckAvailable.Items.Clear();
			}

			// Enum.GetValues returns values sorted by unsigned magnitude, so the break at the
			// first value above 512 leaves out that value and every larger one.
			foreach (ImGearRecZoneCheckingFlags i in System.Enum.GetValues(typeof(ImGearRecZoneCheckingFlags))) 
			{
                if ((uint)i > 512u)
				{
					break;
				}				
				lbCheckAvailable.Items.Add(i.ToString());
			}
			InitSelected_Checking();
		}

		private void InitSelected_Checking() 
		{
			if (0!=lbCheckSelected.Items.Count) 
			{
				lbCheckSelected.Items.Clear();
			}

			foreach (ImGearRecZoneCheckingFlags i in System.Enum.GetValues(typeof(ImGearRecZoneCheckingFlags))) 
			{
				// A flag counts as set when all of its bits are in m_enumChk. A set flag is moved
				// from the available list to the selected list. This method never moves items
				// back, which is why the remove handlers rebuild the available list first.
				if ((m_enumChk & i) == i) 
				{
					if (lbCheckAvailable.Items.Contains(System.Enum.GetName(typeof(ImGearRecZoneCheckingFlags),i)))
					{
						lbCheckAvailable.Items.Remove(System.Enum.GetName(typeof(ImGearRecZoneCheckingFlags), i));
					}
					if (!lbCheckSelected.Items.Contains(Enum.GetName(typeof(ImGearRecZoneCheckingFlags), i)))
					{
						lbCheckSelected.Items.Add(Enum.GetName(typeof(ImGearRecZoneCheckingFlags), i));
					}
				}
			} 
		}

		private void btnCheckAdd_Click(object sender, EventArgs e) 
		{
			if (-1 == lbCheckAvailable.SelectedIndex) 
			{
				return;
			}
			
			// Adding only moves items from available to selected, so refreshing the selected list
			// is enough here.
			m_enumChk |= (ImGearRecZoneCheckingFlags) Enum.Parse(typeof(ImGearRecZoneCheckingFlags),lbCheckAvailable.SelectedItem.ToString());

			InitSelected_Checking();
		}

		private void btnCheckRemove_Click(object sender, System.EventArgs e)
		{
			if (-1 == lbCheckSelected.SelectedIndex) 
			{
				return;
			}
			// The flag's bits are cleared, and then both lists are rebuilt from scratch so the
			// removed flag reappears as available.
			m_enumChk &= ~(ImGearRecZoneCheckingFlags) Enum.Parse(typeof(ImGearRecZoneCheckingFlags), lbCheckSelected.SelectedItem.ToString());
			InitTabCheck();
			InitSelected_Checking();
		}

		private void btnCheckClrAll_Click(object sender, System.EventArgs e)
		{
            // With no checking bits set, every flag ends up in the available list.
            m_enumChk = (ImGearRecZoneCheckingFlags)0;
			InitTabCheck();
			InitSelected_Checking();
		}

		private void InitTabfilter() 
		{
			if (0 != lbFilterAvailable.Items.Count) 
			{
				lbFilterAvailable.Items.Clear();
			}

			// SIZE is never offered in the available list. It still appears as selected, and can
			// be removed, if the zone already has it set.
			foreach (string tmpString in Enum.GetNames(typeof(ImGearRecFilter))) 
			{
				// SIZE is not offered as a filter
				if (tmpString != "SIZE") 
				{
					lbFilterAvailable.Items.Add(tmpString);
				}
			}
			InitSelected_Filters();
		}

		private void InitSelected_Filters() 
		{
			if (0!=lbFiltSelected.Items.Count) 
			{
				lbFiltSelected.Items.Clear();
			}

			foreach (ImGearRecFilter i in Enum.GetValues(typeof(ImGearRecFilter))) 
			{
				if ((m_enumFlt & i) == i) 
				{
					if (lbFilterAvailable.Items.Contains(Enum.GetName(typeof(ImGearRecFilter), i)))
					{
						lbFilterAvailable.Items.Remove(Enum.GetName(typeof(ImGearRecFilter), i));
					}
					if (!lbFiltSelected.Items.Contains(Enum.GetName(typeof(ImGearRecFilter), i)))
					{
						lbFiltSelected.Items.Add(Enum.GetName(typeof(ImGearRecFilter), i));
					}
				}
			}
			// While any filter bit is set, DEFAULT is moved back to the available list. It stays
			// selected only while m_enumFlt is zero.
			if (m_enumFlt!=0) {
				lbFiltSelected.Items.Remove("DEFAULT");
				if (!lbFilterAvailable.Items.Contains("DEFAULT")) {
					lbFilterAvailable.Items.Add("DEFAULT");
				}
			}  
		}

		private void btnFltAdd_Click(object sender, System.EventArgs e)
		{
			if (-1 == lbFilterAvailable.SelectedIndex) 
			{
				return;
			}
			m_enumFlt |= (ImGearRecFilter) Enum.Parse(typeof(ImGearRecFilter),lbFilterAvailable.SelectedItem.ToString());
			InitSelected_Filters();
		}

		private void btnFilterRemove_Click(object sender, System.EventArgs e)
		{
			if (-1 == lbFiltSelected.SelectedIndex) 
			{
				return;
			}
			m_enumFlt &= ~(ImGearRecFilter) Enum.Parse(typeof(ImGearRecFilter), lbFiltSelected.SelectedItem.ToString());
			InitTabfilter();
			InitSelected_Filters();
		}

		private void btnFilterClrAll_Click(object sender, System.EventArgs e)
		{
            // Remove All resets the filter to DEFAULT and rebuilds both lists from that value.
            m_enumFlt = ImGearRecFilter.DEFAULT;
			InitTabfilter();
			InitSelected_Filters();
		}

		private void InitTabCustomBtn() 
		{
			ImGearRGBQuad TmpRGB = m_cusBtnParam.BackColor;
			btnSelBtnClr.BackColor = Color.FromArgb(TmpRGB.Red, TmpRGB.Green, TmpRGB.Blue);
			// TrackBar.Value throws for values outside its range, so the button's Opacity must lie
			// within the designer range of 1 to 255.
			tbOpacity.Value = m_cusBtnParam.Opacity;
			txtPropFaceName.Text = m_cusBtnParam.Text;
			// Set once the button tab has been filled from the parameters.
			m_bTbInit = true;
		}

		private void tbOpacity_ValueChanged(object sender, System.EventArgs e)
		{
		}
		private void btnSelBtnClr_Click(object sender, EventArgs e)
		{
			ColorDialog dlg = new ColorDialog();
			dlg.AllowFullOpen = true;
			// The dialog opens on the current button colour. Only OK changes it, and the dialog is
			// disposed either way.
			dlg.Color = btnSelBtnClr.BackColor;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				btnSelBtnClr.BackColor = dlg.Color;
			}
			dlg.Dispose();
		}
		#endregion

		#region class member variables
		/// <summary>
		/// In the button modes this refers to the same object as m_cusBtnParam.ZnModel, so the Rec
		/// Attributes, Checking and Filter tabs edit the button's model zone.
		/// </summary>
		private ImGearRecZone m_RecZone;
		private ImGearRecZoneGUI m_pPar;
		private ImGearRecFilter m_enumFlt;
        private ImGearRecZoneCheckingFlags m_enumChk;

		/// <summary>
		/// Set once InitTabLayout has filled the layout boxes. LayOutTxtChanged ignores edits
		/// before that point.
		/// </summary>
		private bool m_bTextInit;
		/// <summary>
		/// Set by any later change to the layout text, and never cleared. ApplyUpdates writes the
		/// rectangle to the zone only when it is set.
		/// </summary>
		private bool m_bLayOutChanged;
		private ImageGear.Core.ImGearRasterPage m_RasPage;
		private bool m_bTbInit;
		private ImageGear.Recognition.Forms.ImGearRecZoneGUIPropertyPageMode m_propShtMode;
		private ImageGear.Recognition.Forms.ImGearRecZoneGUICustomBtnParam m_cusBtnParam;
		private ImageGear.Recognition.Forms.ImGearRecZoneGUIType m_ztBtn;
        private Label lblUnLicRecMod;
		private Label lblUnlicFlMeth;
		#endregion

		/// <summary>
		/// The parameters of the button that was created or modified. ApplyUpdates fills them from
		/// the form's controls.
		/// </summary>
		public ImageGear.Recognition.Forms.ImGearRecZoneGUICustomBtnParam CustomButton {
			get 
			{
				return m_cusBtnParam;
			}
		}
		private Label lblRAZnID;
		/// <summary>
		/// -1 means no unlicensed filling method is listed. Otherwise this holds the integer value
		/// of the unlicensed method that SetComboSels added to the combo. m_uUnlicRecModule below
		/// works the same way for recognition modules.
		/// </summary>
		private int m_uUnLicFill = -1;
        private int m_uUnlicRecModule = -1;
		
	}
}
