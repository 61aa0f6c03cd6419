namespace GTSystemSettingTool.Common
{
    // Default values that UnitData's constructor gives a new unit. Each value is the stored
    // setting (the index of the choice in the tab's combo box, or a number) and lies in the range
    // its UnitData check accepts.

    public enum eMkbIhoOutput { Linkage_With_Emergency = 1 }

    public enum eSearchOrder { Order_of_RoomNo = 1 }

    /// <summary>Search codes as T15 stores them: 1 is the name/number search over the site.</summary>
    public enum eMkbSearchMethod { Site_All = 1 }

    public enum eOneTouchMonitor { Onset = 1 }

    public enum eRoomCall { ON = 1 }

    public enum eDmbDispbMonizeRange { Previous_time_30_sec = 0 }

    public enum eDmbCallToDisplay { Room_number = 0 }

    public enum eDmbRoomnoDisp { Disp = 1 }

    public enum eDmbDoorUnlockingTime { Sec_0 = 0 }

    public enum eDmbSoundLanguage { Japanese = 0 }

    public enum eDmbDispScreen { Dedicated_room_number = 0 }

    public enum eDmbCameraChange { Not_use = 0 }

    public enum eDmbBrightness { No_3 = 3 }

    public enum eDmbCallZoomPoint { No14 = 14 }

    public enum eDmbVisibility { ON = 1 }

    public enum eDmbCameraChengeTime { Host_only = 0 }

    public enum eDbLightBtnUsePermition { Use_between_DB_and_eSubDB = 0 }

    public enum eDmbNightLight { Not_use = 0 }

    public enum eDmbSearchMethod { Site_All = 1 }

    public enum eDmbDispDesign { Type_1 = 0 }

    public enum eNTPUse { NotUse = 0 }

    public enum eSummerTime { NotUse = 0 }

    /// <summary>The unit's network ports, as SystemIni names them.</summary>
    public enum ePortNo
    {
        ComPort = SystemIni.INI_PORT_BULID_COMM,
        UnlockPort = SystemIni.INI_PORT_UNLOCK,
        AudioPort = SystemIni.INI_PORT_AUDIO,
        VideoPort = SystemIni.INI_PORT_VIDEO
    }

    public enum eImageListQuality { HighQuality = 0 }

    public enum eScheduleTimeEnabled { OFF = 0 }
}
