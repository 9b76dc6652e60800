/*
 * Drives the zone property sheet, the custom button dialogs and the zone export and import dialogs
 * through a shown host, then checks the recognition page, its zone marks and the custom toolbar.
 * Each modal dialog is opened through Host.DriveDialog, whose timer hands the open form to a
 * lambda that fills text boxes, switches tabs and clicks buttons. Values read inside the lambda
 * are copied to locals and asserted only after the dialog has closed. Most tests start from
 * HostWithZone, so zone 0 is the OCR zone 20,20-60,60 and a click at 30,30 lands inside it.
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
	public class PropertiesTests
	{
		/// <summary>
		/// Draws one OCR zone by dragging from 20,20 to 60,60. The view shows the page one to one,
		/// so the zone's rect is 20,20,60,60 in image pixels, the value the fallback assertions
		/// compare against.
		/// </summary>
		private static Host HostWithZone()
		{
			Host h = new Host();
			h.Gui.SetRecGUIZoneType(ImGearRecZoneGUIType.OCR);
			h.Drag(20, 20, 60, 60);
			return h;
		}

		/// <summary>
		/// Opens the property sheet of the zone under 30,30, which lies inside the zone from
		/// HostWithZone, through the context menu handler, and lets act work on the sheet while it
		/// is modal.
		/// </summary>
		private static void EditZone(Host h, Action<Form> act)
		{
			Host.DriveDialog(() => h.ContextMenuItem(30, 30, "ZoneEdit_Click"), act);
		}

		/// <summary>
		/// Fills the four layout boxes as text so the sheet's own parsing is exercised; callers
		/// pass inverted or non-numeric values on purpose.
		/// </summary>
		private static void SetLayout(Form f, string left, string top, string right, string bottom)
		{
			Host.Find<TextBox>(f, "txtLeft").Text = left;
			Host.Find<TextBox>(f, "txtTop").Text = top;
			Host.Find<TextBox>(f, "txtRight").Text = right;
			Host.Find<TextBox>(f, "txtBottom").Text = bottom;
		}

		[Fact]
		public void J9_LayoutOKMovesZoneAndMark()
		{
			using (Host h = HostWithZone())
			{
				EditZone(h, f =>
				{
					// 10,15,70,50 is a valid rectangle, so OK must write it to both the
					// recognition zone and its mark, and the two must stay equal.
					SetLayout(f, "10", "15", "70", "50");
					Host.Find<Button>(f, "btnOK").PerformClick();
				});
				Assert.Equal(Host.Rect(10, 15, 70, 50), h.RecPage.Zones[0].Rect);
				Assert.Equal(Host.Rect(10, 15, 70, 50), h.Marks[0].Bounds);
			}
		}

		[Fact]
		public void J9_InvertedOrNonNumericLayoutFallsBack()
		{
			using (Host h = HostWithZone())
			{
				EditZone(h, f =>
				{
					// Left 90 lies past right 70, an inverted rectangle; after OK the zone must
					// still be 20,20,60,60.
					SetLayout(f, "90", "15", "70", "50");
					Host.Find<Button>(f, "btnOK").PerformClick();
				});
				Assert.Equal(Host.Rect(20, 20, 60, 60), h.RecPage.Zones[0].Rect);
				EditZone(h, f =>
				{
					// A non-numeric left must also leave the earlier rect unchanged and must not
					// throw out of the dialog, since DriveDialog rethrows anything act throws.
					SetLayout(f, "x", "15", "70", "50");
					Host.Find<Button>(f, "btnOK").PerformClick();
				});
				Assert.Equal(Host.Rect(20, 20, 60, 60), h.RecPage.Zones[0].Rect);
			}
		}

		[Fact]
		public void J9_ApplyCommitsAndStaysOpenCancelChangesNothing()
		{
			using (Host h = HostWithZone())
			{
				// Set inside the lambda, because the sheet's state can only be read while it is
				// open.
				bool openAfterApply = false;
				EditZone(h, f =>
				{
					Host.Find<TextBox>(f, "txtLeft").Text = "10";
					Host.Find<Button>(f, "btnApply").PerformClick();
					// Apply must commit left 10 to the zone at once while the sheet stays visible.
					openAfterApply = f.Visible && (h.RecPage.Zones[0].Rect.Left == 10);
					// These edits come after Apply and are then cancelled, so neither left 5 nor
					// the DIGIT filter may reach the zone: the expected rect is 10,20,60,60 with
					// only the applied left, and the filter stays DEFAULT.
					Host.Find<TextBox>(f, "txtLeft").Text = "5";
					Host.Tab(f, "tabFltFlgs");
					Host.Find<ListBox>(f, "lbFilterAvailable").SelectedItem = "DIGIT";
					Host.Find<Button>(f, "btnFltAdd").PerformClick();
					Host.Find<Button>(f, "btnCancel").PerformClick();
				});
				Assert.True(openAfterApply);
				Assert.Equal(Host.Rect(10, 20, 60, 60), h.RecPage.Zones[0].Rect);
				Assert.Equal(ImGearRecFilter.DEFAULT, h.RecPage.Zones[0].Filter);
			}
		}

		[Fact]
		public void J9_FilterCheckingAndUnlicensedLists()
		{
			using (Host h = HostWithZone())
			{
				// Each default is the opposite of its expected value, so a lambda that never ran
				// fails every assertion below.
				bool defaultSelected = true, reservedOffered = true, percentOffered = false;
				string[] fillingMethods = null, modules = null;
				bool unlicensedShown = false;
				EditZone(h, f =>
				{
					Host.Tab(f, "tabRecAttr");
					ComboBox fm = Host.Find<ComboBox>(f, "cbFillingMethod");
					ComboBox rm = Host.Find<ComboBox>(f, "cbRecModule");
					fillingMethods = new string[fm.Items.Count];
					fm.Items.CopyTo(fillingMethods, 0);
					modules = new string[rm.Items.Count];
					rm.Items.CopyTo(modules, 0);
					// With the host's licence settings left as they are, each combo box lists a
					// single entry, UNSPECIFIED and OCR, and both unlicensed labels must be
					// visible.
					unlicensedShown = Host.Find<Label>(f, "lblUnlicFlMeth").Visible && Host.Find<Label>(f, "lblUnLicRecMod").Visible;

					ListBox checks = Host.Find<ListBox>(f, "lbCheckAvailable");
					// The check list must leave out RESERVED while offering PERCENT.
					reservedOffered = checks.Items.Contains("RESERVED");
					percentOffered = checks.Items.Contains("PERCENT");

					Host.Tab(f, "tabFltFlgs");
					Host.Find<ListBox>(f, "lbFilterAvailable").SelectedItem = "DIGIT";
					Host.Find<Button>(f, "btnFltAdd").PerformClick();
					// Adding DIGIT must take DEFAULT out of the selected filters, so after OK the
					// zone's filter is DIGIT alone.
					defaultSelected = Host.Find<ListBox>(f, "lbFiltSelected").Items.Contains("DEFAULT");
					Host.Find<Button>(f, "btnOK").PerformClick();
				});
				Assert.Equal(new string[] { "UNSPECIFIED" }, fillingMethods);
				Assert.Equal(new string[] { "OCR" }, modules);
				Assert.True(unlicensedShown);
				Assert.False(reservedOffered);
				Assert.True(percentOffered);
				Assert.False(defaultSelected);
				Assert.Equal(ImGearRecFilter.DIGIT, h.RecPage.Zones[0].Filter);
			}
		}

		[Fact]
		public void J16_CreateCustomButtonReturnsIndexOrMinusOne()
		{
			using (Host h = new Host())
			{
				// -2 is neither a valid index nor the cancel result -1, so a value that was never
				// assigned shows up in the assertions.
				int ok = -2, cancel = -2;
				Host.DriveDialog(() => ok = h.Gui.CreateCustomButtonDialog(), f =>
				{
					Host.Find<TextBox>(f, "txtPropFaceName").Text = "Mine";
					Host.Find<Button>(f, "btnOK").PerformClick();
				});
				Host.DriveDialog(() => cancel = h.Gui.CreateCustomButtonDialog(), f =>
					Host.Find<Button>(f, "btnCancel").PerformClick());
				// OK with face name Mine returns the new button's index 0; Cancel returns -1 and
				// adds nothing, leaving exactly one button.
				Assert.Equal(0, ok);
				Assert.Equal(-1, cancel);
				Assert.Equal(1, h.Gui.CustomToolBar.CustomButtons.Count());
				Assert.Equal("Mine", h.Gui.CustomToolBar.CustomButtons[0].Text);

				// Button create given no zone makes the button's model zone itself.
				using (ImGearRecZoneGUIProperties props = new ImGearRecZoneGUIProperties(h.Gui, null, h.Page,
					ImGearRecZoneGUIPropertyPageMode.BUTTON_CREATE, ImGearRecZoneGUIType.CUSTOM, -1))
					Assert.NotNull(props.CustomButton.ZnModel);
			}
		}

		[Fact]
		public void J16_ModifyCustomButtonKeepsMatchFlagsAndRejectsMissingButton()
		{
			using (Host h = new Host())
			{
				// The button keeps RECMODULE and FILTER; the dialog must show RECMODULE ticked,
				// and OK must leave the flags unchanged.
				ImGearRecZoneGUIMatchingFlags flags = ImGearRecZoneGUIMatchingFlags.RECMODULE | ImGearRecZoneGUIMatchingFlags.FILTER;
				h.Gui.CustomToolBar = new ImGearRecZoneGUICustomToolBar();
				h.Gui.CustomToolBar.AddCustomButton(new ImGearRecZoneGUICustomBtnParam("Mine", 90,
					new ImGearRGBQuad(1, 2, 3), new ImGearRecZone(), ImGearRecZoneGUIType.CUSTOM, flags));
				bool recModTicked = false;
				Host.DriveDialog(() => h.Gui.ModifyCustomButtonDialog(0), f =>
				{
					Host.Tab(f, "tabMatchFlags");
					recModTicked = Host.Find<CheckBox>(f, "cbMtchRecMod").Checked;
					Host.Find<Button>(f, "btnOK").PerformClick();
				});
				Assert.True(recModTicked);
				Assert.Equal(flags, h.Gui.CustomToolBar.CustomButtons[0].MatchFlags);
				// Index 5 is past the single button; the call is made without DriveDialog, so it
				// must throw before any modal dialog opens.
				Assert.Throws<ImGearException>(() => h.Gui.ModifyCustomButtonDialog(5));
			}
		}

		[Fact]
		public void J16_CustomizedButtonGivesItsZoneModel()
		{
			using (Host h = new Host())
			{
				// With the licence check on, the filling method list holds only UNSPECIFIED, so
				// NOISE could not be picked in the dialog.
				h.Gui.ToolBarLicenseCheck = false;
				Host.DriveDialog(() => h.Gui.CustomizeButtonDialog(ImGearRecZoneGUIType.OCR), f =>
				{
					Host.Tab(f, "tabRecAttr");
					Host.Find<ComboBox>(f, "cbFillingMethod").SelectedItem = "NOISE";
					Host.Find<Button>(f, "btnOK").PerformClick();
				});
				Assert.True(h.Gui.ButtonIsCustomized(ImGearRecZoneGUIType.OCR));
				// A zone drawn afterwards with the OCR button must take NOISE from the customized
				// button's model.
				h.Gui.SetRecGUIZoneType(ImGearRecZoneGUIType.OCR);
				h.Drag(20, 20, 60, 60);
				Assert.Equal(ImGearRecFillingMethod.NOISE, h.RecPage.Zones[0].FillingMethod);
			}
		}

		[Fact]
		public void J10_J11_DeleteExportAndImportZones()
		{
			// A unique temp name keeps runs apart; the finally deletes the file even when an
			// assertion fails.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".zon");
			try
			{
				using (Host h = HostWithZone())
				{
					// A second zone at 100,20-150,80 means the export holds two zones; deleting
					// the first through the context menu then leaves one zone and one mark.
					h.Drag(100, 20, 150, 80);
					Host.DriveDialog(() => h.Gui.ExportZonesGUI(), f => FileDialogChoose(f, path));
					h.ContextMenuItem(30, 30, "ZoneDelete_Click");
					Assert.Equal(1, h.RecPage.Zones.Count);
					Assert.Single(h.Marks);

					// Import must leave two zones, not three, so it replaces the page's zones with
					// those in the file, in their exported order.
					Host.DriveDialog(() => h.Gui.ImportZonesGUI(), f => FileDialogChoose(f, path));
					Assert.Equal(2, h.RecPage.Zones.Count);
					Assert.Equal(Host.Rect(20, 20, 60, 60), h.RecPage.Zones[0].Rect);
					Assert.Equal(Host.Rect(100, 20, 150, 80), h.RecPage.Zones[1].Rect);
					Assert.Equal(2, h.Marks.Length);
				}
			}
			finally
			{
				File.Delete(path);
			}
		}

		/// <summary>
		/// Types a file name into an open file dialog and confirms it.
		/// </summary>
		private static void FileDialogChoose(Form f, string path)
		{
			// Puts the path into each visible drop-down combo box, then clicks any button whose
			// text reads Save or Open to confirm the dialog.
			foreach (Control c in f.Controls)
				if (c is ComboBox && c.Visible && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown)
					c.Text = path;
			foreach (Control c in f.Controls)
				if (c is Button && (c.Text.Contains("Save") || c.Text.Contains("Open")))
					((Button)c).PerformClick();
		}
	}
}
