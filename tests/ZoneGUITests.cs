/*
 * Checks the zone controller against a shown page view: argument checks on construction and page
 * import, drawing zones by dragging, moving them with the pointer, clamping to the 200x100 image,
 * hiding and clearing marks, automatic zone location, edit mode, and how a mark's colour is
 * chosen. The view shows the page one to one, so mouse coordinates equal image pixels and expected
 * rects are written directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ImageGear.ART;
using ImageGear.Core;
using ImageGear.Recognition;
using ImageGear.Recognition.Forms;
using ImageGear.Windows.Forms;
using Xunit;

namespace Tests
{
	public class ZoneGUITests
	{
		[Fact]
		public void J1_NullViewOrEngineThrows()
		{
			// Both a null view and a null engine must make the constructor throw ImGearException.
			Assert.Throws<ImGearException>(() => new ImGearRecZoneGUI(null, new ImGearRecognition()));
			using (ImGearPageView view = new ImGearPageView())
				Assert.Throws<ImGearException>(() => new ImGearRecZoneGUI(view, null));
		}

		[Fact]
		public void J2_ImportedPageHasNoZonesAndItsAnnotationPageIsShown()
		{
			using (Host h = new Host())
			{
				Assert.Equal(0, h.RecPage.Zones.Count);
				Assert.NotNull(h.View.Display.ARTPage.Groups["[RecZoneGui_Marks]"]);
			}
		}

		[Fact]
		public void J3_RecognitionPageZonesAreShownClamped()
		{
			using (Host h = new Host(new Rectangle[0], false))
			{
				ImGearRecPage recPage = new ImGearRecognition().ImportPage(h.Page);
				ImGearRecZone zone = new ImGearRecZone();
				// -20,10,250,300 runs past the left, right and bottom of the 200x100 image.
				// Showing the page must clamp the zone itself to 0,10,200,100, give its mark the
				// same bounds, and keep the zone as the mark's UserData.
				zone.Rect.CopyFrom(Host.Rect(-20, 10, 250, 300));
				recPage.Zones.Add(zone);

				h.Gui.CreateRecGUIPage(recPage, null);

				Assert.Single(h.Marks);
				Assert.Same(zone, h.Marks[0].UserData);
				Assert.Equal(Host.Rect(0, 10, 200, 100), zone.Rect);
				Assert.Equal(Host.Rect(0, 10, 200, 100), h.Marks[0].Bounds);
				// The cast selects the recognition page overload for the null argument.
				Assert.Throws<ImGearException>(() => h.Gui.CreateRecGUIPage((ImGearRecPage)null, null));
			}
		}

		[Fact]
		public void J6_DragDrawsOneZoneButClickOrPressOffImageDrawsNone()
		{
			using (Host h = new Host())
			{
				h.Gui.SetRecGUIZoneType(ImGearRecZoneGUIType.OCR);
				// Dragging from 80,60 back to 20,30 must still give the ordered rect 20,30,80,60,
				// with filling method UNSPECIFIED and module OCR.
				h.Drag(80, 60, 20, 30);
				Assert.Equal(1, h.RecPage.Zones.Count);
				ImGearRecZone zone = h.RecPage.Zones[0];
				Assert.Equal(ImGearRecFillingMethod.UNSPECIFIED, zone.FillingMethod);
				Assert.Equal(ImGearRecRecognitionModule.OCR, zone.RecognitionModule);
				Assert.Equal(Host.Rect(20, 30, 80, 60), zone.Rect);

				// A zero-size drag, and a drag starting at y 120, below the 100-pixel image but
				// inside the 150-pixel view, must each add no zone.
				h.Drag(50, 50, 50, 50);
				h.Drag(10, 120, 60, 140);
				Assert.Equal(1, h.RecPage.Zones.Count);
				Assert.Single(h.Marks);
			}
		}

		[Fact]
		public void J7_PointerDragMovesZoneClampedToImage()
		{
			using (Host h = new Host())
			{
				h.Gui.SetRecGUIZoneType(ImGearRecZoneGUIType.OCR);
				h.Drag(20, 20, 60, 60);
				h.Gui.SetRecGUIZoneType(ImGearRecZoneGUIType.SELECT);
				// Grabbing at 40,40 and releasing at 190,45 shifts by 150,5, so 20,20-60,60 would
				// become 170,25-210,65. The right edge is clamped to 200 while the left stays at
				// 170.
				h.Drag(40, 40, 190, 45);

				Assert.Equal(Host.Rect(170, 25, 200, 65), h.RecPage.Zones[0].Rect);
				Assert.Equal(Host.Rect(170, 25, 200, 65), h.Marks[0].Bounds);
			}
		}

		[Fact]
		public void J10_J13_ClearHideAndRefreshZoneMarks()
		{
			using (Host h = new Host())
			{
				h.Gui.SetRecGUIZoneType(ImGearRecZoneGUIType.OCR);
				h.Drag(20, 20, 60, 60);

				// Hiding removes the marks but keeps the zone, and Refresh draws its mark again;
				// ClearAllZones removes both.
				h.Gui.HideZoneMarks();
				Assert.Empty(h.Marks);
				Assert.Equal(1, h.RecPage.Zones.Count);
				h.Gui.Refresh();
				Assert.Single(h.Marks);

				h.Gui.ClearAllZones();
				Assert.Equal(0, h.RecPage.Zones.Count);
				Assert.Empty(h.Marks);
			}
		}

		[Fact]
		public void J12_LocateFindsEachDarkBlock()
		{
			// Two separate black blocks on a white page; locating must find one zone per block and
			// mark each.
			Rectangle[] blocks = new Rectangle[] { new Rectangle(10, 10, 50, 20), new Rectangle(30, 50, 100, 30) };
			using (Host h = new Host(blocks, true))
			{
				h.Gui.LocateZonesAuto();
				Assert.Equal(2, h.RecPage.Zones.Count);
				Assert.Equal(2, h.Marks.Length);
			}
		}

		[Fact]
		public void J14_EditModeDrawsNoZone()
		{
			using (Host h = new Host())
			{
				// In EDIT mode, a drag with a zone type chosen must not draw a zone.
				h.Gui.EditMode = ImGearRecZoneGUIEditMode.EDIT;
				h.Gui.SetRecGUIZoneType(ImGearRecZoneGUIType.OCR);
				h.Drag(20, 20, 60, 60);
				Assert.Equal(0, h.RecPage.Zones.Count);
			}
		}

		[Fact]
		public void J18_ZoneColoursFollowLicenceMatchAndHiddenButtons()
		{
			using (Host h = new Host())
			{
				// A NONE zone drawn with the licence check on gets m_rgbUnidentified after
				// Refresh. With the check off it gets m_rgbNoRec, and hiding the NONE button
				// brings back m_rgbUnidentified.
				h.Gui.SetRecGUIZoneType(ImGearRecZoneGUIType.NONE);
				h.Drag(20, 20, 60, 60);
				h.Gui.Refresh();
				Assert.Equal(h.Gui.m_rgbUnidentified, h.Marks[0].Color);

				h.Gui.ToolBarLicenseCheck = false;
				h.Gui.Refresh();
				Assert.Equal(h.Gui.m_rgbNoRec, h.Marks[0].Color);

				h.Gui.HideStandardButton(ImGearRecZoneGUIType.NONE);
				h.Gui.Refresh();
				Assert.Equal(h.Gui.m_rgbUnidentified, h.Marks[0].Color);

				// A custom button matches on the flags it keeps, here the filling method only.
				ImGearRecZone model = new ImGearRecZone(ImGearRecFillingMethod.NOISE, ImGearRecRecognitionModule.OCR_ASIAN);
				h.Gui.CustomToolBar.AddCustomButton(new ImGearRecZoneGUICustomBtnParam("Mine", 90,
					new ImGearRGBQuad(1, 2, 3), model, ImGearRecZoneGUIType.CUSTOM, ImGearRecZoneGUIMatchingFlags.FILLINGMETHOD));
				h.Gui.Refresh();
				Assert.Equal(new ImGearRGBQuad(1, 2, 3), h.Marks[0].Color);
				Assert.Equal(90, h.Marks[0].Opacity);

				// Adding RECMODULE means the zone's module must also equal OCR_ASIAN, and it no
				// longer matches. The mark falls back to m_rgbUnidentified at opacity 35.
				h.Gui.CustomToolBar.CustomButtons[0].MatchFlags |= ImGearRecZoneGUIMatchingFlags.RECMODULE;
				h.Gui.Refresh();
				Assert.Equal(h.Gui.m_rgbUnidentified, h.Marks[0].Color);
				Assert.Equal(35, h.Marks[0].Opacity);
			}
		}
	}
}
