using System;
using System.Windows.Forms;
using ImageGear.Core;
using ImageGear.Recognition;
using ImageGear.ART;
using ImageGear.Windows.Forms;
using ImageGear.ART.Forms;


namespace ImageGear.Recognition.Forms
{
      /// <summary>
      /// <para tocid="ImGearRecZoneGUIEditMode">Defines the way the zone is displayed on the screen.</para>
      /// </summary>
      public enum ImGearRecZoneGUIEditMode
      {
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIEditMode_EditMode">Display zone in edit mode.</para>
            /// </summary>
            EDIT = 0,
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIEditMode_ViewMode">Display zone in view mode (no opportunity to change zone properties).</para>
            /// </summary>
            VIEW = 1
      } // ImGearRecZoneGUIEditMode
      /// <summary>
      /// <para tocid="ImGearRecZoneGUIMatchingFlags">Defines matching parameters for GUI zone.</para>
      /// </summary>
      [Flags]
      public enum ImGearRecZoneGUIMatchingFlags
      {
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIMatchingFlags_FillingMethod">Same filling method.</para>
            /// </summary>
            FILLINGMETHOD = 1,
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIMatchingFlags_RecModule">Same recognition module.</para>
            /// </summary>
            RECMODULE = 2,
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIMatchingFlags_ZoneType">Same zone type.</para>
            /// </summary>
            ZONETYPE = 4,
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIMatchingFlags_Filter">Same filter.</para>
            /// </summary>
            FILTER = 8,
            /// <summary>
            /// Bit 16 has no public summary, yet MATCH_ALL includes it. Removing or renumbering it
            /// changes the value of MATCH_ALL, which is 31, the sum 1+2+4+8+16.
            /// </summary>
            CHECKINGFLAGS = 16, // for internal use
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIMatchingFlags_MatchAll">All flags are set.</para>
            /// </summary>
            MATCH_ALL = (FILLINGMETHOD | RECMODULE | ZONETYPE | FILTER | CHECKINGFLAGS)
      } // ImGearRecZoneGUIMatchingFlags
      /// <summary>
      /// <para tocid="ImGearRecZoneGUIType">Defines zone's type.</para>
      /// </summary>
      [Flags]
      public enum ImGearRecZoneGUIType
      {
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIType_Null">Undefined state.</para>
            /// </summary>
            NULL = 0,
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIType_None">The zone on the form is active.</para>
            /// </summary>
            NONE = 1,
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIType_OCR">The zone on the form is OCR type.</para>
            /// </summary>
            OCR = 2,
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIType_OCRAsian">The zone on the form is OCR ASIAN type.</para>
            /// </summary>
            OCR_ASIAN = 4,
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIType_NONE">The zone on the form is customized type.</para>
            /// </summary>
            CUSTOM = 128,
            /// <summary>
            /// <para tocid="ImGearRecZoneGUIType_NONE">The zone on the form is select type.</para>
            /// </summary>
            SELECT = 256
      } // ImGearRecZoneGUIType
      /// <summary>
      /// <para tocid="ImGearRecZoneGUIPropertyPageMode">Defines edit mode for the property pages.</para>
      /// </summary>
      internal enum ImGearRecZoneGUIPropertyPageMode
      {

            /// <summary>
            /// UNDEFINED is 0, so it is the value of an unassigned field or of
            /// default(ImGearRecZoneGUIPropertyPageMode). Keep it at 0 so that an uninitialized
            /// mode still reads as undefined.
            /// </summary>
            UNDEFINED = 0,

            /// <summary>
            /// These modes are plain sequential values, not flags, so they must never be combined
            /// with a bitwise OR.
            /// </summary>
            ZONE_MODIFY = 1,

            /// <summary>
            /// Unlike ZONE_MODIFY, this mode and BUTTON_MODIFY tell creating apart from modifying.
            /// Code that tests for a modify mode must therefore check both ZONE_MODIFY and
            /// BUTTON_MODIFY.
            /// </summary>
            BUTTON_CREATE = 2,

            BUTTON_MODIFY = 3

      } // ImGearRecZoneGUIPropertyPageMode
}
