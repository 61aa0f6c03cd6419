/*
 * Fills Windows Forms combo boxes with the 99 time-zone texts from the current language file, and
 * refreshes those texts after a language change. GetTimeZone builds the list in
 * NETWORK_NTP_TIME_ZONE_1..99 order on every call, so combo index i stands for entry i+1.
 * SetCmbTimeZone loads the list and sets the selection. SetLangTimeZone only rewrites the texts of
 * a combo that is already loaded.
 */
using System;
using System.Windows.Forms;

using GTSystemSettingTool.Common;
using GTSystemSettingTool.GUIControls;

namespace GTSystemSettingTool.Common
{
    /// <summary>
    /// Has only static helpers and keeps no state between calls.
    /// </summary>
    public class TimeZone
    {
        /// <summary>
        /// The default selection index: index 33 is the 34th text, NETWORK_NTP_TIME_ZONE_34.
        /// </summary>
        private const int UTC00 = 33;

        /// <summary>
        /// Loads the list and selects the default index 33.
        /// </summary>
        public static void SetCmbTimeZone(ComboBox cmb)
        {
            SetCmbTimeZone(cmb, UTC00);
        }

        /// <summary>
        /// Rebuilds the items from scratch and selects index. index must lie in -1..98, because
        /// ComboBox.SelectedIndex throws ArgumentOutOfRangeException outside the item range.
        /// </summary>
        public static void SetCmbTimeZone(ComboBox cmb, int index)
        {
            string[] tzItems = GetTimeZone();

            // Clearing first keeps the count at exactly 99 even if the combo was loaded before,
            // which keeps each index aligned with its text number.
            cmb.Items.Clear();

            foreach (string tz in tzItems)
                cmb.Items.Add(tz);

            // Set last, after all items exist. It raises SelectedIndexChanged when the index
            // changes, so handlers already see the full list.
            cmb.SelectedIndex = index;
        }

        /// <summary>
        /// Rewrites the texts in place for the current language. The combo must already hold at
        /// least 99 items, as after SetCmbTimeZone, or the indexer throws
        /// ArgumentOutOfRangeException. Unlike SetCmbTimeZone, it neither clears the list nor sets
        /// SelectedIndex.
        /// </summary>
        public static void SetLangTimeZone(ComboBox cmb)
        {
            string[] tzItems = GetTimeZone();

            // Walks the 99 entries rather than cmb.Items.Count, so any items beyond the 99th keep
            // their old text.
            for (int i = 0; i < tzItems.Length; i++)
            {
                // Item i is replaced by text i, so NETWORK_NTP_TIME_ZONE_1 stays first.
                cmb.Items[i] = tzItems[i];
            }
        }

        /// <summary>
        /// Returns a new array on each call, read from GTI.LangFile at that moment, so its texts
        /// follow whichever language file is loaded then.
        /// </summary>
        public static string[] GetTimeZone()
        {
            // The order is the contract: position i holds NETWORK_NTP_TIME_ZONE_(i+1), and both
            // the default index 33 and SetLangTimeZone's in-place rewrite rely on it. Adding or
            // reordering entries shifts every index after the change.
            return new string[]
            {
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_1,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_2,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_3,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_4,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_5,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_6,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_7,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_8,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_9,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_10,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_11,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_12,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_13,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_14,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_15,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_16,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_17,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_18,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_19,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_20,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_21,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_22,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_23,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_24,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_25,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_26,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_27,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_28,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_29,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_30,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_31,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_32,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_33,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_34,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_35,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_36,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_37,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_38,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_39,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_40,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_41,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_42,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_43,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_44,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_45,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_46,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_47,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_48,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_49,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_50,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_51,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_52,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_53,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_54,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_55,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_56,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_57,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_58,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_59,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_60,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_61,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_62,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_63,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_64,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_65,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_66,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_67,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_68,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_69,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_70,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_71,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_72,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_73,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_74,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_75,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_76,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_77,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_78,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_79,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_80,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_81,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_82,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_83,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_84,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_85,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_86,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_87,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_88,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_89,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_90,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_91,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_92,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_93,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_94,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_95,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_96,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_97,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_98,
                GTI.LangFile.NETWORK_NTP_TIME_ZONE_99,
            };
        }
    }
}
