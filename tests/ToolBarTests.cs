/*
 * Checks the zone toolbar: when it may be shown, how a user close, hiding and disposing reset it,
 * which buttons the licence enables, hiding of standard and utility buttons, and saving, loading
 * and reverting a custom toolbar. Host.ToolBar finds the toolbar among the open forms, and
 * Host.ToolButton looks a button up by control name, so a hidden button reads as null.
 * AddCustomButton builds one custom button whose model differs from the defaults in every field
 * the tests read back.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ImageGear.Core;
using ImageGear.Recognition;
using ImageGear.Recognition.Forms;
using Xunit;

namespace Tests
{
	public class ToolBarTests
	{
		/// <summary>
		/// The model has NOISE, OCR_ASIAN, TABLE and DIGIT, colour 1,2,3 and opacity 90, and
		/// matches on filling method and zone type. The toolbar is created only when the controller
		/// has none, so a second call appends.
		/// </summary>
		private static ImGearRecZoneGUICustomBtnParam AddCustomButton(ImGearRecZoneGUI gui)
		{
			ImGearRecZone model = new ImGearRecZone(ImGearRecFillingMethod.NOISE, ImGearRecRecognitionModule.OCR_ASIAN);
			model.Type = ImGearRecZoneType.TABLE;
			model.Filter = ImGearRecFilter.DIGIT;
			ImGearRecZoneGUICustomBtnParam param = new ImGearRecZoneGUICustomBtnParam("Mine", 90,
				new ImGearRGBQuad(1, 2, 3), model, ImGearRecZoneGUIType.CUSTOM,
				ImGearRecZoneGUIMatchingFlags.FILLINGMETHOD | ImGearRecZoneGUIMatchingFlags.ZONETYPE);
			if (gui.CustomToolBar == null)
				gui.CustomToolBar = new ImGearRecZoneGUICustomToolBar();
			gui.CustomToolBar.AddCustomButton(param);
			return param;
		}

		[Fact]
		public void J4_ShowHideAndUserClose()
		{
			using (Host h = new Host(new Rectangle[0], false))
			{
				// The host was built without importing a page, so ShowToolBar must do nothing
				// until CreateRecGUIPage supplies one.
				h.Gui.ShowToolBar();
				Assert.False(h.Gui.ToolBarIsVisible);

				h.Gui.CreateRecGUIPage(h.Page, null);
				h.Gui.ShowToolBar();
				Assert.True(h.Gui.ToolBarIsVisible);
				h.Gui.HideToolBar();
				Assert.False(h.Gui.ToolBarIsVisible);
				Assert.Null(Host.ToolBar);

				h.Gui.ShowToolBar();
				h.Gui.SetRecGUIZoneType(ImGearRecZoneGUIType.OCR);
				// Closing the form as a user would must clear the visibility flag and move the
				// selection from OCR back to SELECT.
				Host.ToolBar.Close();
				Assert.False(h.Gui.ToolBarIsVisible);
				Assert.Equal(ImGearRecZoneGUIType.SELECT, h.Gui.SelectedButton);
			}
		}

		[Fact]
		public void J20_DisposeReleasesToolBar()
		{
			using (Host h = new Host())
			{
				h.Gui.ShowToolBar();
				h.Gui.HideToolBar();
				// HideToolBar must reset the selected button to NULL, unlike the user close above,
				// which gives SELECT.
				Assert.Equal(ImGearRecZoneGUIType.NULL, h.Gui.SelectedButton);
				h.Gui.ShowToolBar();
				// Disposing with the toolbar shown must close it; the using block then disposes
				// the host, which disposes the controller a second time, and that must not throw.
				h.Gui.Dispose();
				Assert.Null(Host.ToolBar);
			}
		}

		[Fact]
		public void J5_J19_LicenceEnablesButtonsAndCustomButtonDrawsItsZone()
		{
			using (Host h = new Host())
			{
				AddCustomButton(h.Gui);
				h.Gui.ShowToolBar();
				// With the host's licence settings, SELECT is enabled while OCR, OCR_ASIAN and
				// NONE are not.
				Assert.True(Host.ToolButton("btnSELECT").Enabled);
				Assert.False(Host.ToolButton("btnOCR").Enabled);
				Assert.False(Host.ToolButton("btnOCR_ASIAN").Enabled);
				Assert.False(Host.ToolButton("btnNONE").Enabled);

				// Clicking btnCustom0 selects CUSTOM with index 0; the drawn zone copies every
				// model field, and its mark takes the button's colour and opacity.
				Host.ToolButton("btnCustom0").PerformClick();
				Assert.Equal(ImGearRecZoneGUIType.CUSTOM, h.Gui.SelectedButton);
				Assert.Equal(0, h.Gui.CustomButtonIndex);
				h.Drag(20, 20, 60, 60);
				ImGearRecZone zone = h.RecPage.Zones[0];
				Assert.Equal(ImGearRecFillingMethod.NOISE, zone.FillingMethod);
				Assert.Equal(ImGearRecRecognitionModule.OCR_ASIAN, zone.RecognitionModule);
				Assert.Equal(ImGearRecZoneType.TABLE, zone.Type);
				Assert.Equal(ImGearRecFilter.DIGIT, zone.Filter);
				Assert.Equal(new ImGearRGBQuad(1, 2, 3), h.Marks[0].Color);
				Assert.Equal(90, h.Marks[0].Opacity);

				h.Gui.HideToolBar();
				// The toolbar is hidden and shown again around the change, and the rebuilt toolbar
				// must have the standard buttons enabled.
				h.Gui.ToolBarLicenseCheck = false;
				h.Gui.ShowToolBar();
				Assert.True(Host.ToolButton("btnOCR").Enabled);
				Assert.True(Host.ToolButton("btnOCR_ASIAN").Enabled);
				Assert.True(Host.ToolButton("btnNONE").Enabled);
				Host.ToolButton("btnOCR").PerformClick();
				Assert.Equal(ImGearRecZoneGUIType.OCR, h.Gui.SelectedButton);
			}
		}

		[Fact]
		public void J15_HideAndShowButtonsOnVisibleToolBar()
		{
			using (Host h = new Host())
			{
				h.Gui.ShowToolBar();
				// Hiding a standard button while the toolbar is shown must remove its control at
				// once; NONE stays.
				h.Gui.HideStandardButton(ImGearRecZoneGUIType.OCR);
				Assert.True(h.Gui.ButtonIsHidden(ImGearRecZoneGUIType.OCR));
				Assert.Null(Host.ToolButton("btnOCR"));
				Assert.NotNull(Host.ToolButton("btnNONE"));
				h.Gui.ShowStandardButton(ImGearRecZoneGUIType.OCR);
				Assert.False(h.Gui.ButtonIsHidden(ImGearRecZoneGUIType.OCR));
				Assert.NotNull(Host.ToolButton("btnOCR"));

				// Utility buttons are hidden as one group, so Export, Import and Locate all
				// disappear together.
				h.Gui.HideUtilityButtons();
				Assert.True(h.Gui.UtilityButtonsAreHidden);
				Assert.Null(Host.ToolButton("btnExport"));
				Assert.Null(Host.ToolButton("btnImport"));
				Assert.Null(Host.ToolButton("btnLocate"));
				h.Gui.ShowUtilityButtons();
				Assert.NotNull(Host.ToolButton("btnLocate"));
			}
		}

		[Fact]
		public void J17_SaveLoadAndRevertCustomToolBar()
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".xml");
			try
			{
				using (Host h = new Host())
				{
					// Saving a toolbar with no customization must write no file.
					h.Gui.SaveCustomToolBar(path);
					Assert.False(File.Exists(path));

					h.Gui.HideStandardButton(ImGearRecZoneGUIType.NONE);
					h.Gui.HideUtilityButtons();
					AddCustomButton(h.Gui);
					h.Gui.SaveCustomToolBar(path);
				}
				using (Host h = new Host())
				{
					h.Gui.HideStandardButton(ImGearRecZoneGUIType.OCR);
					// Loading from a path that does not exist must leave the current state, here
					// OCR hidden, untouched.
					h.Gui.LoadCustomToolBar(path + ".missing");
					Assert.True(h.Gui.ButtonIsHidden(ImGearRecZoneGUIType.OCR));

					// Loading the saved file replaces that state: OCR shows again, while NONE
					// hidden, the hidden utility buttons and the custom button come back as saved.
					h.Gui.LoadCustomToolBar(path);
					Assert.False(h.Gui.ButtonIsHidden(ImGearRecZoneGUIType.OCR));
					Assert.True(h.Gui.ButtonIsHidden(ImGearRecZoneGUIType.NONE));
					Assert.True(h.Gui.UtilityButtonsAreHidden);
					ImGearRecZoneGUICustomBtnParam p = h.Gui.CustomToolBar.CustomButtons[0];
					Assert.Equal(1, h.Gui.CustomToolBar.CustomButtons.Count());
					Assert.Equal("Mine", p.Text);
					Assert.Equal(new ImGearRGBQuad(1, 2, 3), p.BackColor);
					Assert.Equal(90, p.Opacity);
					Assert.Equal(ImGearRecZoneGUIMatchingFlags.FILLINGMETHOD | ImGearRecZoneGUIMatchingFlags.ZONETYPE, p.MatchFlags);
					Assert.Equal(ImGearRecFillingMethod.NOISE, p.ZnModel.FillingMethod);
					Assert.Equal(ImGearRecRecognitionModule.OCR_ASIAN, p.ZnModel.RecognitionModule);
					Assert.Equal(ImGearRecZoneType.TABLE, p.ZnModel.Type);

					h.Gui.RevertToDefaultToolBar();
					Assert.False(h.Gui.ToolBarIsCustomized);
				}
			}
			finally
			{
				// File.Delete ignores a missing file, so this also covers runs where the file was
				// never written.
				File.Delete(path);
			}
		}
	}
}
