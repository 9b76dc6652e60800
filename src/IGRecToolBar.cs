using System;
using System.Drawing;
using System.Windows.Forms;

using ImageGear.Core;

namespace ImageGear.Recognition.Forms
{
	/// <summary>
	/// The floating zone toolbar, built from the controller's state each time it is made.
	/// </summary>
	internal class IGRecToolBar : System.Windows.Forms.Form
	{
		private ImGearRecZoneGUI	m_pPar;
		private int					m_nNextLeft = 4;

		#region class construct

		/// <summary>
		/// Builds the toolbar of a zone GUI controller.
		/// </summary>
		/// <param name="Par">The controller the buttons call.</param>
		public IGRecToolBar(ImGearRecZoneGUI Par)
		{
			m_pPar = Par;
			this.Text = "Zones";
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.ShowInTaskbar = false;

			AddStdButton(ImGearRecZoneGUIType.SELECT, "Pointer");
			AddStdButton(ImGearRecZoneGUIType.OCR, "OCR");
			AddStdButton(ImGearRecZoneGUIType.OCR_ASIAN, "OCR Asian");
			AddStdButton(ImGearRecZoneGUIType.NONE, "No Rec");

			if (m_pPar.CustomToolBar != null)
			{
				foreach (ImGearRecZoneGUICustomBtnParam param in m_pPar.CustomToolBar.CustomButtons)
				{
					Button btn = AddButton("btnCustom" + param.CustBttnIdx, param.Text, ToColor(param.BackColor));
					btn.Tag = param.CustBttnIdx;
					btn.Click += new EventHandler(this.CustomButton_Click);
				}
			}

			if (!m_pPar.UtilityButtonsAreHidden)
			{
				AddButton("btnExport", "Export zones", SystemColors.Control).Click += new EventHandler(this.Export_Click);
				AddButton("btnImport", "Import zones", SystemColors.Control).Click += new EventHandler(this.Import_Click);
				AddButton("btnLocate", "Locate zones", SystemColors.Control).Click += new EventHandler(this.Locate_Click);
			}
			this.ClientSize = new Size(m_nNextLeft, 32);
		}

		#endregion

		#region private helper functions

		private static Color ToColor(ImGearRGBQuad rgb)
		{
			return Color.FromArgb(rgb.Red, rgb.Green, rgb.Blue);
		}

		private Button AddButton(string name, string text, Color backColor)
		{
			Button btn = new Button();
			btn.Name = name;
			btn.Text = text;
			btn.BackColor = backColor;
			btn.Location = new Point(m_nNextLeft, 4);
			btn.Size = new Size(80, 24);
			m_nNextLeft += 84;
			this.Controls.Add(btn);
			return btn;
		}

		/// <summary>
		/// Adds a built-in button unless it is hidden, with its customized text and colour if any.
		/// </summary>
		private void AddStdButton(ImGearRecZoneGUIType tp, string text)
		{
			if (m_pPar.ButtonIsHidden(tp))
			{
				return;
			}
			Button btn;
			if (m_pPar.ButtonIsCustomized(tp))
			{
				ImGearRecZoneGUICustomBtnParam param = m_pPar.CustomToolBar.GetCustomizedButtonParam(tp);
				btn = AddButton("btn" + tp.ToString(), param.Text, ToColor(param.BackColor));
			}
			else
			{
				btn = AddButton("btn" + tp.ToString(), text, m_pPar.CreateStdButtonColor(tp));
			}
			// The pointer needs no licence; the zone buttons follow the toolbar licence check.
			btn.Enabled = (ImGearRecZoneGUIType.SELECT == tp) || m_pPar.FeatureLicensed(tp);
			btn.Tag = tp;
			btn.Click += new EventHandler(this.StdButton_Click);
		}

		#endregion

		#region private event handlers

		private void StdButton_Click(object sender, EventArgs e)
		{
			m_pPar.SetRecGUIZoneType((ImGearRecZoneGUIType)((Button)sender).Tag);
		}

		private void CustomButton_Click(object sender, EventArgs e)
		{
			m_pPar.CustomButtonIndex = (int)((Button)sender).Tag;
			m_pPar.SetRecGUIZoneType(ImGearRecZoneGUIType.CUSTOM);
		}

		private void Export_Click(object sender, EventArgs e)
		{
			m_pPar.ExportZonesGUI();
		}

		private void Import_Click(object sender, EventArgs e)
		{
			m_pPar.ImportZonesGUI();
		}

		private void Locate_Click(object sender, EventArgs e)
		{
			m_pPar.LocateZonesAuto();
		}

		/// <summary>
		/// The user closed the toolbar window.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			m_pPar.ToolBarHasClosed();
		}

		#endregion
	}
}
