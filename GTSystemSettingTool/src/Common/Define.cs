namespace GTSystemSettingTool.Common
{
    /// <summary>
    /// Choices of the station-setting combo boxes. Each value is the index of its item in the
    /// combo box, which is also the value stored in the unit data.
    /// </summary>
    public static class Define
    {
        public enum eSearchOrder { Name, RoomNo }

        public enum eMonitorEx { disable, enable }

        public enum eMonitor { disable, enable }

        public enum eCallWindow { z, w, z3_w, w3_z }

        public enum eDisp { disable, enable }

        public enum eDMB_DB_StandByScreen { GreetingOnly, NoticeOnly, JpegOnly, QuickOnly }

        public enum eChangeCamera { Disable, Enable }

        public enum eGuidanceVoice
        {
            GuidanceVoice_Japanese,
            GuidanceVoice_English,
            GuidanceVoice_French,
            GuidanceVoice_Dutch,
            GuidanceVoice_Spanish,
            GuidanceVoice_German,
            GuidanceVoice_Norwegian,
            GuidanceVoice_Tone
        }

        /// <summary>Item 0 is the "while pressed" entry; items 1 to 20 are seconds.</summary>
        public enum eUnlockTime { Defalut }

        public enum eCallDisp_WZ { Kind_Z, Kind_W, Kind_Z3_W, Kind_W3_Z }
    }
}
