/*
 * Holds every user-facing text of the tool as a string property. Initialize writes built-in
 * defaults into these properties when the object is constructed. LoadLangFile then overlays the
 * defaults from a per-language text file: each line is a key and a value split at colons, and
 * reflection copies the value into the public property whose name equals the key.
 * GetCurrentLanguage maps the current thread's culture to a Lang that a caller can pass to
 * LoadLangFile. GetGreetingMsg reads the single greeting entry from a language file without
 * changing any property. NowLang and IsLoaded change only after a load has read its whole file,
 * and the static fields supply shared folder paths, a file extension and an edit mark.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Reflection;

namespace GTSystemSettingTool.Common
{
    /// <summary>
    /// One instance carries one language's texts. The five compare-and-merge properties declared
    /// with public setters can be changed from outside. Every other property has a private setter,
    /// so only Initialize, LoadLangFile and those five setters can change the texts.
    /// </summary>
    public class LangFile
    {
        /// <summary>
        /// 編集済みファイル名表示用の文字
        /// </summary>
        public static readonly string EDIT_MARK = "$";

        /// <summary>
        /// The value includes its leading dot, so it can be appended straight to a base file name;
        /// for example, a base name site1 becomes site1.gtn.
        /// </summary>
        public static readonly string EXTENSION = ".gtn";

        /// <summary>
        /// Built once from the all-users Documents folder, two nested folder names and tmp, ending
        /// in a separator so a file name can be concatenated directly without Path.Combine. It is
        /// spelled out in full rather than built from APP_DATA_PATH. Static readonly fields are
        /// initialized in textual order, so a version that read APP_DATA_PATH here would get null,
        /// because that field is declared below.
        /// </summary>
        public static readonly string TMP_FILE_PATH = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments) + Path.DirectorySeparatorChar + "Valbeto" + Path.DirectorySeparatorChar + "Valbeto GT Setup Tool for Windows" + Path.DirectorySeparatorChar + "tmp" + Path.DirectorySeparatorChar;

        /// <summary>
        /// The data root: the same prefix as TMP_FILE_PATH without the tmp folder, again with a
        /// trailing separator. Both start from the same GetFolderPath call, so TMP_FILE_PATH always
        /// equals this value followed by tmp and one more separator. The value is computed once per
        /// process.
        /// </summary>
        public static readonly string APP_DATA_PATH = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments) + Path.DirectorySeparatorChar + "Valbeto" + Path.DirectorySeparatorChar + "Valbeto GT Setup Tool for Windows" + Path.DirectorySeparatorChar;

        // 以下言語切り替えファイルの文字列
        public Lang NowLang { private set; get; }
        /// <summary>
        /// Stays false from construction until a LoadLangFile call has read its file to the end. A
        /// load that throws leaves this flag as it was. True therefore means that at least one load
        /// has finished, not that every current text came from a file.
        /// </summary>
        public bool IsLoaded { private set; get; }

        // set to 21文字 (5文字)
        public string SYS_TITLE { private set; get; }
        // set to 21文字
        public string MAIN_TITLE { private set; get; }

        /// <summary>
        /// Tab captions. For every string property in this class, the property name is also the key
        /// a language file must use to replace it. Renaming a property therefore detaches it from
        /// existing files, and lines that still use the old key are skipped during a load.
        /// </summary>
        public string TAB_LANG { private set; get; }   
        public string TAB_IDCD { private set; get; }
        public string TAB_ACCCD { private set; get; }
        public string TAB_REGINFO { private set; get; }
        public string TAB_TIME { private set; get; }
        public string TAB_GREE { private set; get; }
        public string TAB_OPTION1 { private set; get; }
        public string TAB_OPTION2 { private set; get; }


        /// <summary>
        /// File menu captions. Initialize gives them English defaults such as New Site and Save
        /// As..., and a language file can replace each one separately by its key.
        /// </summary>
        public string MENU_TITLE_FILE { private set; get; }    // set to 20文字
        public string MENU_FILE_NEW { private set; get; }      // set to 20文字
        public string MENU_FILE_OPEN { private set; get; }     // set to 20文字
        public string MENU_FILE_SAVE { private set; get; }     // set to 25文字 (20i超)
        public string MENU_FILE_AS_SAVE { private set; get; }  // set to 30文字 (20i超)
        public string MENU_FILE_COMPOSITION { private set; get; }  // set to 30文字 (20i超)
        public string MENU_FILE_PRINT { private set; get; }    // set to 30文字 (20i超)
        public string MENU_FILE_EXIT { private set; get; }     // set to 20文字



        /// <summary>
        /// Edit menu captions, with English defaults from Initialize. If a later load's file lacks
        /// a key, the property keeps the value it held before that load, which may come from an
        /// earlier file rather than from Initialize.
        /// </summary>
        public string MENU_TITLE_EDIT { private set; get; }    // set to 20文字
        public string MENU_EDIT_CUT { private set; get; }      // set to 20文字
        public string MENU_EDIT_COPY { private set; get; }     // set to 20文字
        public string MENU_EDIT_PASTE { private set; get; }    // set to 20文字
        /// <summary>
        /// View menu entries for choosing a language. LoadLangFile knows file names only for the
        /// languages in its switch; any other Lang value loads the English file.
        /// </summary>
        public string MENU_TITLE_VIEW { private set; get; }    // set to 20文字
        public string MENU_VIEW_LANGUAGE { private set; get; } // set to 20文字
        public string MENU_VIEW_JAPANESE { private set; get; } // set to 20文字
        public string MENU_VIEW_ENGLISH { private set; get; }  // set to 20文字
        public string MENU_VIEW_FRENCH { private set; get; }   // set to 20文字
        public string MENU_VIEW_GERMAN { private set; get; }   // set to 20文字
        public string MENU_VIEW_SPANISH { private set; get; }  // set to 20文字
        public string MENU_VIEW_DUTCH { private set; get; }    // set to 20文字
        public string MENU_VIEW_ITALIAN { private set; get; }  // set to 20文字
        /// <summary>
        /// Toolbar and lift-control menu entries; both get English defaults in Initialize.
        /// </summary>
        public string MENU_TOOL_BAR { private set; get; }      // set to 20文字
        public string MENU_LIFT_CONTROL { private set; get; } // set to 20文字



        /// <summary>
        /// Connection menu title. It gets an English default, while the entries beneath it from
        /// MENU_COMU_EXP onward get mostly Japanese defaults later in Initialize.
        /// </summary>
        public string MENU_TITLE_COMU { private set; get; }    // set to 9文字

        /// <summary>
        /// Upload and download menu entries. Their defaults end in (&amp;E) and (&amp;I), and these
        /// suffixes are stored as part of the text.
        /// </summary>
        public string MENU_COMU_EXP { private set; get; }      // set to 20文字
        public string MENU_COMU_IMP { private set; get; }      // set to 20文字

        /// <summary>
        /// COM port choices. Their defaults are the plain names COM1 to COM7, so they read the same
        /// in every language unless a file sets these keys.
        /// </summary>
        public string MENU_COMU_SELCOM { private set; get; }   // set to 20文字
        public string MENU_COMU_COM1 { private set; get; }     // set to 20文字
        public string MENU_COMU_COM2 { private set; get; }     // set to 20文字
        public string MENU_COMU_COM3 { private set; get; }     // set to 20文字
        public string MENU_COMU_COM4 { private set; get; }     // set to 20文字
        public string MENU_COMU_COM5 { private set; get; }     // set to 20文字
        public string MENU_COMU_COM6 { private set; get; }     // set to 20文字
        public string MENU_COMU_COM7 { private set; get; }     // set to 20文字
        /// <summary>
        /// Help menu title and version entry, with English defaults.
        /// </summary>
        public string MENU_TITLE_HELP { private set; get; }    // set to 20文字
        public string MENU_HELP_VER { private set; get; }      // set to 20文字

        /// <summary>
        /// Dialog button texts. IDOK and IDYES both default to Yes, and IDCANCEL and IDNO both
        /// default to No, while ID2OK and ID2CANCEL default to OK and Cancel. Which pair a dialog
        /// reads therefore decides the wording it shows.
        /// </summary>
        public string IDOK { private set; get; }      // set to 20文字
        public string IDCANCEL { private set; get; }      // set to 20文字
        public string ID2OK { private set; get; }      // set to 20文字
        public string ID2CANCEL { private set; get; }      // set to 20文字
        public string IDYES { private set; get; }      // set to 20文字
        public string IDNO { private set; get; }      // set to 20文字



        // set to 21文字 (10文字)
        public string DISPLANG_TITLE { private set; get; }         // set to 21文字
        /// <summary>
        /// Names of display languages. DISPLANG_TITLE, declared just above, gets its default later
        /// in Initialize, in the same block as the Norwegian, Finnish and Turkish entries declared
        /// further down.
        /// </summary>
        public string DISPLANG_ENGLISH { private set; get; }       // set to 21文字
        public string DISPLANG_FRENCH { private set; get; }        // set to 21文字
        public string DISPLANG_GERMAN { private set; get; }        // set to 21文字
        public string DISPLANG_SPANISH { private set; get; }       // set to 21文字
        public string DISPLANG_DUTCH { private set; get; }         // set to 21文字
        public string DISPLANG_ITALIAN { private set; get; }       // set to 21文字
        // set to 30文字 (20文字)
        public string IDCODE_TITLE { private set; get; }        // set to 30文字
        /// <summary>
        /// IDCODE_TITLE, declared above, gets no value in Initialize, so it stays null until a
        /// loaded file supplies a line for it. A reader of that property before any load must
        /// therefore handle null.
        /// </summary>
        public string IDCODE_ERRORMSG { private set; get; }     // set to 30文字
        public string ACCESSCODE_TITLE { private set; get; }    // set to 30文字
        public string ACCESSCODE_ERRORMSG { private set; get; } // set to 30文字
        /// <summary>
        /// Timer texts. Their defaults state accepted ranges: 15 to 99 seconds for the operation
        /// timer and 30 to 99 for the program and call timers. Nothing in this class checks those
        /// numbers; they are display text only.
        /// </summary>
        public string TIMER_TITLE { private set; get; }                // set to 30文字
        public string TIMER_OPETITLE { private set; get; }             // set to 30文字 (20文字)
        public string TIMER_PRGTITLE { private set; get; }             // set to 30文字 (20文字)
        public string TIMER_CALLTITLE { private set; get; }            // set to 30文字 (20文字)
        public string TIMER_SEC { private set; get; }                  // set to 30文字
        public string TIMER_OPEERRORMSG { private set; get; }          // set to 30文字
        public string TIMER_PRGERRORMSG { private set; get; }          // set to 30文字
        public string TIMER_CALERRORMSG { private set; get; }          // set to 30文字
        /// <summary>
        /// Greeting texts. GREETING_WARNING's default names the allowed characters as a code range.
        /// Like every value here, it is text to show, with no check behind it in this class.
        /// </summary>
        public string GREETING_TITLE { private set; get; }         // set to 30文字
        public string GREETING_WARNING { private set; get; }       // set to 30文字
        public string GREETING_REMAIN { private set; get; }        // set to 30文字
        public string GREETING_ERRORMSG { private set; get; }      // set to 30文字
        public string GREETING_SCROLL { private set; get; }        // set to 30文字

        /// <summary>
        /// Lift control, first page. LIFT1_TIMEERRMSG's default states a 1 to 600 second range,
        /// again only as text.
        /// </summary>
        public string LIFT1_TITLE_CONNECT { private set; get; }// set to 30文字
        public string LIFT1_TITLE_RELAY { private set; get; }  // set to 30文字
        public string LIFT1_TITLE_TIME { private set; get; }   // set to 30文字
        public string LIFT1_FRAME_CONNECT { private set; get; }// set to 30文字
        public string LIFT1_CONFIRM { private set; get; }      // set to 30文字
        public string LIFT1_SEC { private set; get; }          // set to 30文字
        public string LIFT1_TIMEERRMSG { private set; get; }   // set to 30文字
        /// <summary>
        /// Lift control, second page. The row and column copy and paste entries default to the same
        /// words, Copy and Paste, so only their keys tell them apart in a language file.
        /// </summary>
        public string LIFT2_SORT1 { private set; get; }   // set to 30文字
        public string LIFT2_SORT2 { private set; get; }   // set to 30文字
        public string LIFT2_RYNO { private set; get; }         // set to 30文字
        public string LIFT2_LCNO { private set; get; }         // set to 30文字
        /// <summary>
        /// Context-menu entries. Each one is a separate key even where defaults repeat, so a
        /// translation can word a row action and a column action differently.
        /// </summary>
        public string LIFT2_RMENU_1ROW_COPY { private set; get; }        // set to 30文字
        public string LIFT2_RMENU_1ROW_PAST { private set; get; }        // set to 30文字
        public string LIFT2_RMENU_1COL_COPY { private set; get; }        // set to 30文字
        public string LIFT2_RMENU_1COL_PAST { private set; get; }        // set to 30文字
        public string LIFT2_RMENU_APPLY { private set; get; }            // set to 30文字 

        /// <summary>
        /// Quit, save and new-file confirmations; their defaults are English questions.
        /// </summary>
        public string QUIT_MSG { private set; get; }           // set to 30文字
        public string SAVE_MSG { private set; get; }           // set to 30文字
        public string NEW_MSG { private set; get; }            // set to 30文字
        public string FILE_INVALIDNAME { private set; get; }       // set to 30文字

        /// <summary>
        /// Upload and download captions. Their defaults are set in the communication section of
        /// Initialize, together with EXPORT_MSG.
        /// </summary>
        public string EXPORT_TITLE { private set; get; }           // set to 30文字
        public string IMPORT_TITLE { private set; get; }           // set to 30文字
        public string EXPORT_MSG { private set; get; }           // set to 30文字

        /// <summary>
        /// UPDATE_MSG and UPDATE_UMSG get defaults in different parts of Initialize; UPDATE_UMSG's
        /// default is in the English block.
        /// </summary>
        public string UPDATE_MSG { private set; get; }           // set to 30文字
        public string UPDATE_UMSG { private set; get; }           // set to 30文字

        public string COMPOSITION_MSG { private set; get; }           // set to 30文字

        /// <summary>
        /// Message-box title and a check label; both get English defaults.
        /// </summary>
        public string MSG_TITLE { private set; get; }      // set to 30文字
        public string CHECH_MSG { private set; get; }      // set to 30文字

        /// <summary>
        /// Transfer result messages. COMMUNI_MODEERR's default appends a numeric code in
        /// parentheses to the same wording as COMMUNI_ERRORMSG.
        /// </summary>
        public string COMMUNI_SUCORMSG { private set; get; }        // set to 30文字
        public string COMMUNI_ERRORMSG { private set; get; }        // set to 30文字
        public string COMMUNI_MODEERR { private set; get; }        // set to 30文字

        public string AUTH_ERRORMSG { private set; get; }      // set to 30文字

        /// <summary>
        /// Resident list texts. The defaults of RESIDENCE_WARNING and RESIDENCE_WARNING2 differ
        /// only in the name length they state: 16 against 32 characters.
        /// </summary>
        public string RESIDENCE_NAMETITLE { private set; get; }// set to 30文字
        public string RESIDENCE_ROOMNOUP { private set; get; } // set to 30文字
        public string RESIDENCE_ROOMNODN { private set; get; } // set to 30文字
        public string RESIDENCE_NAMELISTUP { private set; get; }// set to 30文字
        public string RESIDENCE_NAMELISTDN { private set; get; }// set to 30文字
        public string RESIDENCE_ROOMBTN { private set; get; }   // set to 30文字
        public string RESIDENCE_UNIQUE { private set; get; }   // set to 30文字
        public string RESIDENCE_NONUMBER { private set; get; } // set to 30文字
        public string RESIDENCE_CANCELMSG { private set; get; }// set to 30文字
        public string RESIDENCE_INSTNUMBER { private set; get; }// set to 30文字
        public string RESIDENCE_ILLEGALLENGTH { private set; get; }// set to 30文字
        public string RESIDENCE_ILLEGALCHAR { private set; get; }// set to 30文字
        public string RESIDENCE_OVERFLOW { private set; get; }// set to 30文字
        public string RESIDENCE_WARNING { private set; get; } // set to 30文字
        public string RESIDENCE_OK { private set; get; }   // set to 30文字
        public string RESIDENCE_ROOMNO_TITLE { private set; get; }   // set to 30文字
        public string RESIDENCE_NAMELIST_TITLE { private set; get; }// set to 30文字
        public string RESIDENCE_KEY_TITLE { private set; get; } // set to 30文字
        public string RESIDENCE_TITLE { private set; get; }// set to 30文字

        /// <summary>
        /// Print dialog and printout labels. PRINT_SEC defaults to sec without a dot, while
        /// TIMER_SEC and LIFT1_SEC use sec., so each place can be worded on its own.
        /// </summary>
        public string PRINT_TITLE { private set; get; }        // set to 29文字
        public string PRINT_IDCODE { private set; get; }       // set to 29文字
        public string PRINT_ACCESSCODE { private set; get; } // set to 29文字
        public string PRINT_ROOMNAME { private set; get; }     // set to 29文字
        public string PRINT_NAME { private set; get; }         // set to 29文字
        public string PRINT_ROOMNO { private set; get; }       // set to 29文字
        public string PRINT_TIMER { private set; get; }        // set to 29文字
        public string PRINT_MESSAGE { private set; get; }      // set to 29文字
        public string PRINT_PRINTOUT { private set; get; }     // set to 29文字
        public string PRINT_CANCEL { private set; get; }       // set to 29文字

        public string PRINT_FILENAME { private set; get; }      // set to 29文字
        public string PRINT_SCROLL { private set; get; }        // set to 29文字
        public string PRINT_OPETITLE { private set; get; }      // set to 29文字
        public string PRINT_PRGTITLE { private set; get; }      // set to 29文字
        public string PRINT_CALLTITLE { private set; get; }     // set to 29文字
        public string PRINT_SEC { private set; get; }           // set to 29文字
        public string PRINT_LIFT1 { private set; get; }         // set to 29文字
        public string PRINT_LIFT2 { private set; get; }         // set to 29文字
        public string PRINT_STATIC_NO { private set; get; }     // set to 29文字
        public string PRINT_STATIC_ROOM { private set; get; }   // set to 29文字
        public string PRINT_STATIC_NAME { private set; get; }   // set to 29文字
        public string PRINT_STATIC_LCID { private set; get; }   // set to 29文字

        /// <summary>
        /// FILEREADERR_MSG gets its default in the Japanese section, with an error code in
        /// parentheses. FILEWRITEERR_MSG gets its default in the English section.
        /// </summary>
        public string FILEREADERR_MSG { private set; get; }      // set to 30文字
        public string FILEWRITEERR_MSG { private set; get; }        // set to 30文字

        /// <summary>
        /// UNITCODE_TITLE gets a Japanese default that asks for a PIN code.
        /// </summary>
        public string UNITCODE_TITLE { private set; get; }      // set to 30文字

        /// <summary>
        /// Help window texts. Both hold fixed wording in Initialize and change at run time only
        /// through a language file.
        /// </summary>
        public string HELP_TITLE1 { private set; get; } // set to 30文字
        public string HELP_TITLE2 { private set; get; } // set to 30文字

        /// <summary>
        /// Combine-dialog texts. CMB_CONNECT and CMB_NOTCONNECT default to ON and OFF, and CMB_MAKE
        /// and CMB_BREAK default to contact abbreviations. Other ON/OFF pairs further down keep
        /// separate keys, so each combo box can be reworded alone.
        /// </summary>
        public string COMPOSITION_BUTTON1 { private set; get; }   // set to 20文字
        public string COMPOSITION_STATIC { private set; get; }    // set to 20文字
        public string CMB_CONNECT { private set; get; }           // set to 20文字
        public string CMB_NOTCONNECT { private set; get; }        // set to 20文字
        public string CMB_MAKE { private set; get; }              // set to 20文字
        public string CMB_BREAK { private set; get; }             // set to 20文字

        /// <summary>
        /// Mode selection texts, with English defaults.
        /// </summary>
        public string MAIN_TITLE2 { private set; get; }            // set to 21文字    
        public string MODE_TITLE { private set; get; }             // set to 25文字
        public string MODE_GH { private set; get; }                // set to 30文字
        public string MODE_GT { private set; get; }                // set to 30文字

        /// <summary>
        /// Access code header and digit-count label.
        /// </summary>
        public string ACCESSCODE_HEADER { private set; get; }      // set to 25文字
        public string ACCESSCODE_FIGURE { private set; get; }      // set to 30文字

        public string RESIDENCE_WARNING2 { private set; get; }     // set to 30文字

        public string COMPOSITION_TITLE { private set; get; }      // set to 30文字
        public string COMPOSITION_FILE { private set; get; }      // set to 30文字

        public string BTN_SELECT { private set; get; }      // set to 30文字

        /// <summary>
        /// Picture upload texts and a system error title.
        /// </summary>
        public string IMAGE_FILE { private set; get; }      // set to 30文字
        public string IMAGE_SENDBTN { private set; get; }      // set to 30文字
        public string SYS_ERROR { private set; get; }      // set to 30文字
        public string MENU_COM_IMAGE { private set; get; }      // set to 30文字
        public string IMAGE_TITLE { private set; get; }      // set to 30文字

        public string MODE_CONVERT_MSG { private set; get; }      // set to 30文字

        //Ver.4.20 以降修正点
        public string TAB_TERMINAL { private set; get; }
        /// <summary>
        /// Link and station-setting texts. The order of the declarations has no effect on loading,
        /// because LoadLangFile matches by name.
        /// </summary>
        public string MENU_DISP_LINK { private set; get; }
        public string MENU_DISP_TERMINAL { private set; get; }
        public string RESIDENCE_LINK_TITLE { private set; get; }
        public string LINK_ERRMSG { private set; get; }

        /// <summary>
        /// Station-setting labels. LBL_SLOW/LBL_FAST and LBL_DARK/LBL_LIGHT are the two ends of
        /// speed and brightness controls, going by their default words.
        /// </summary>
        public string TERMINAL_TITLE { private set; get; }
        public string LBL_SORT_ORDER { private set; get; }
        public string LBL_CALL_EX { private set; get; }
        public string LBL_EMERGENCY_EX { private set; get; }
        public string LBL_MONITOR { private set; get; }
        public string LBL_CALL_DISP { private set; get; }
        public string LBL_ROOMNO_OFF { private set; get; }
        public string LBL_SOUND_LANG { private set; get; }
        public string LBL_MESSAGE { private set; get; }
        public string LBL_UNLOCK_TIME { private set; get; }
        public string LBL_CHANGE_CAMERA { private set; get; }
        public string LBL_BRIGHTNESS { private set; get; }
        public string LBL_SLOW { private set; get; }
        public string LBL_FAST { private set; get; }
        public string LBL_DARK { private set; get; }
        public string LBL_LIGHT { private set; get; }

        /// <summary>
        /// Combo box choices for station settings. Several pairs, such as CMB_CALL_OFF,
        /// CMB_EMERGENCY_OFF and CMB_ROOMNO_OFF, share the defaults OFF and ON but remain separate
        /// keys.
        /// </summary>
        public string CMB_ORDER_NAME { private set; get; }
        public string CMB_ORDER_ROOMNO { private set; get; }
        public string CMB_CALL_OFF { private set; get; }
        public string CMB_CALL_ON { private set; get; }
        public string CMB_EMERGENCY_OFF { private set; get; }
        public string CMB_EMERGENCY_ON { private set; get; }
        public string CMB_DISABLE { private set; get; }
        public string CMB_ENABLE { private set; get; }
        public string CMB_GUIDANCE { private set; get; }
        public string CMB_MSG_GREE { private set; get; }
        public string CMB_MSG_OPRN { private set; get; }
        public string CMB_MSG_JPEG { private set; get; }
        public string CMB_UNLOCK_0 { private set; get; }
        public string CMB_CAMERA_OFF { private set; get; }
        public string CMB_CAMERA_ON { private set; get; }
        public string CMB_ROOMNO_OFF { private set; get; }
        public string CMB_ROOMNO_ON { private set; get; }
        /// <summary>
        /// Call display choices, with defaults made of the words ZOOM and WIDE.
        /// </summary>
        public string CMB_CALLDISP_Z { private set; get; }
        public string CMB_CALLDISP_W { private set; get; }
        public string CMB_CALLDISP_Z3 { private set; get; }
        public string CMB_CALLDISP_W3 { private set; get; }

        /// <summary>
        /// SYS_TITLE_SHORT gets the same default as SYS_TITLE. ERROR_TITLE's default is the
        /// Japanese word for error.
        /// </summary>
        public string SYS_TITLE_SHORT { private set; get; }
        public string ERROR_TITLE { private set; get; }

        /// <summary>
        /// These declarations put get before private set. The accessor order changes nothing, and
        /// LoadLangFile fills them the same way as the others.
        /// </summary>
        public string MENU_VIEW_NORWEGIAN { get; private set; }
        public string MENU_VIEW_FINNISH { get; private set; }
        public string MENU_VIEW_TURKISH { get; private set; }

        /// <summary>
        /// Headings for the station list and the settings list.
        /// </summary>
        public string MAIN_TERMINAL_LIST { get; private set; }
        public string MAIN_SETTINGS_LIST { get; private set; }

        /// <summary>
        /// TOOL_FILE_COMPARE_MERGE is derived from MENU_FILE_COMPARE_MERGE inside Initialize rather
        /// than given its own literal.
        /// </summary>
        public string MENU_FILE_COMPARE_MERGE { get; private set; }
        public string MENU_FILE_TERMINAL_ADD_DEL { get; private set; }
        public string TOOL_FILE_COMPARE_MERGE { get; private set; }

        #region GT通信ツール
        /// <summary>
        /// Communication tool texts. The region markers around this block, and the nested
        /// settings-file region, only group source lines and have no effect at run time.
        /// </summary>
        public string MENU_COMU_SELNIC { get; private set; }
        public string MENU_COMU_SET_DATE { get; private set; }
        public string MENU_COMU_SEARCH_TERMINAL { get; private set; }
        public string MENU_COMU_FIRM_VERUP { get; private set; }
        public string MENU_COMU_GETLOG { get; private set; }

        /// <summary>
        /// Back, next and apply button texts for step-by-step dialogs.
        /// </summary>
        public string ID2REV { get; private set; }
        public string ID2NEXT { get; private set; }
        public string ID2APPLY { get; private set; }

        /// <summary>
        /// Quit buttons: save and quit, or quit without saving.
        /// </summary>
        public string BTN_QUIT_SAVE { get; private set; }
        public string BTN_QUIT_NOSAVE { get; private set; }

        /// <summary>
        /// Save confirmations for one station, for all stations and for the site layout, plus a
        /// quit-without-saving question.
        /// </summary>
        public string SAVE_MSG_TERMINAL { get; private set; }
        public string SAVE_MSG_ALL { get; private set; }
        public string SAVE_MSG_SITE { get; private set; }
        public string QUIT_MSG_NOSAVE { get; private set; }

        #region 設定ファイル
        /// <summary>
        /// Device-kind labels. Their defaults are their own abbreviations.
        /// </summary>
        public string LBL_MCX { get; private set; }
        public string LBL_MKB { get; private set; }
        public string LBL_DMB { get; private set; }
        public string LBL_DMB_DB { get; private set; }
        public string LBL_BCXB { get; private set; }

        /// <summary>
        /// Station-kind labels, with English defaults.
        /// </summary>
        public string LBL_GUARD_STATION { get; private set; }
        public string LBL_ENTRANCE_STATION { get; private set; }

        /// <summary>
        /// LBL_DMB_ONLY has an English default; the two building-kind labels have Japanese
        /// defaults.
        /// </summary>
        public string LBL_DMB_ONLY { get; private set; }
        public string LBL_BUILDING_CENTRAL { get; private set; }
        public string LBL_BUILDING_RESIDENTIAL { get; private set; }

        /// <summary>
        /// Tabs for the settings-file screens. All of them get Japanese defaults.
        /// </summary>
        public string TAB_USERCODE { get; private set; }
        public string TAB_CALL_SEARCH_METHOD { get; private set; }
        public string TAB_BUILDING_INFO { get; private set; }
        public string TAB_ENTRANCE_INFO { get; private set; }
        public string TAB_MANAGEMENTUNIT_INFO { get; private set; }
        public string TAB_NETWORK { get; private set; }
        public string TAB_SCHEDULE { get; private set; }

        /// <summary>
        /// Site selection screen texts. ERR_SITE_OPEN and ERR_SETTING_FILE_OPEN embed codes in
        /// parentheses in their default text.
        /// </summary>
        public string LBL_NEW_SITE { get; private set; }
        public string LBL_START_OPE { get; private set; }
        public string LBL_SELECT_SITE { get; private set; }
        public string SITESELECT_OLD_SETTINGS { get; private set; }
        public string SITESELECT_TITLE { get; private set; }
        public string SITESELECT_OPE { get; private set; }
        public string LBL_SITE_SELECT { get; private set; }
        public string LBL_EDITING_AUTHORITY { get; private set; }
        public string CMB_MANAGER { get; private set; }
        public string CMB_CONTRACTOR { get; private set; }
        public string ERR_SITE_OPEN { get; private set; }
        public string ERR_SETTING_FILE_OPEN { get; private set; }
        public string ERR_SITE_FAILED_GET_ALL { get; private set; }
        public string ERR_SITE_FAILED_GET_SOME { get; private set; }

        /// <summary>
        /// Texts for creating a new site, covering the single-building and multi-building paths.
        /// </summary>
        public string NEW_SITE_TITLE { get; private set; }
        public string NEW_SITE_OPE { get; private set; }
        public string LBL_SITE_CONFIG { get; private set; }
        public string NEW_SITE_SINGLE_RADIO { get; private set; }
        public string NEW_SITE_MULTIPLE_RADIO { get; private set; }
        public string NEW_SITE_MANAGEMENTUNIT { get; private set; }
        public string NEW_SITE_ENTRANCE { get; private set; }
        public string NEW_SITE_MULTIPLE_TITLE { get; private set; }
        public string NEW_SITE_MULTIPLE_OPE { get; private set; }
        public string LBL_SITE_NAME { get; private set; }
        public string NEW_SITE_BCX { get; private set; }
        public string NEW_SITE_MCX { get; private set; }
        public string NEW_SITE_SINGLE_TITLE { get; private set; }
        public string NEW_SITE_SINGLE_OPE { get; private set; }
        public string NEW_SITE_BCX_OFF_CMB { get; private set; }
        public string NEW_SITE_BCX_ON_CMB { get; private set; }

        /// <summary>
        /// NEW_SITENAME_DUPLICATED's default carries one {0} placeholder inside square brackets. A
        /// replacement text should keep that placeholder if it is filled with string.Format and one
        /// argument, because a {1} would make the format call throw.
        /// </summary>
        public string NEW_SITENAME_DUPLICATED { get; private set; }
        public string ERR_SITE_CREATE { get; private set; }

        /// <summary>
        /// Backup texts. The menu caption has an English default; the other two have Japanese
        /// defaults.
        /// </summary>
        public string MENU_FILE_BACKUP { get; private set; }
        public string LBL_BACKUP_OPE { get; private set; }
        public string ERR_BACKUP { get; private set; }

        /// <summary>
        /// Display-language names. These get English defaults even though they are set in the
        /// Japanese block of Initialize.
        /// </summary>
        public string DISPLANG_NORWEGIAN { get; private set; }
        public string DISPLANG_FINNISH { get; private set; }
        public string DISPLANG_TURKISH { get; private set; }

        /// <summary>
        /// User code prompts and errors. The default texts describe the expected format, a leading
        /// * or # followed by four digits, but the check itself is not in this class.
        /// </summary>
        public string USERCODE_TITLE { get; private set; }
        public string USERCODE_TITLE_BCXB { get; private set; }
        public string USERCODE_CONTRACTOR_CODE { get; private set; }
        public string USERCODE_CONTRACTOR_NFC { get; private set; }
        public string USERCODE_MANAGER_CODE { get; private set; }
        public string USERCODE_MANAGER_NFC { get; private set; }
        public string USERCODE_FORMAT_CODE { get; private set; }
        public string USERCODE_FORMAT_CODE_MANAGER { get; private set; }
        public string ERR_USERCODE_INPUTDATA { get; private set; }
        public string ERR_USERCODE_INPUTDATA_MANAGER { get; private set; }
        public string ERR_NFCID_UNIQUE { get; private set; }

        /// <summary>
        /// Call-search-method tab texts and the radio button captions.
        /// </summary>
        public string CALL_SEARCH_METHOD_TITLE { get; private set; }
        public string CALL_SEARCH_METHOD_WARNING { get; private set; }
        public string CALL_SEARCH_METHOD_NOT_USE { get; private set; }
        public string RADIO_CALL_SEARCH_METHOD_DIRECT { get; private set; }
        public string RADIO_CALL_SEARCH_METHOD_NAME_NO { get; private set; }
        public string RADIO_CALL_SEARCH_METHOD_BUILDINGLIST { get; private set; }
        public string RADIO_CALL_SEARCH_METHOD_BUILDING_NO { get; private set; }

        /// <summary>
        /// Access code texts. The NFC tag format in the default lists the digit counts 8, 14, 16
        /// and 20.
        /// </summary>
        public string ACCESSCODE_CODE_KIND { get; private set; }
        public string ACCESSCODE_PIN_CHARACTERS { get; private set; }
        public string ACCESSCODE_CODE_NOTE { get; private set; }
        public string LBL_FORMAT_NFC_ID { get; private set; }
        public string ACCESSCODE_PIN_CODE { get; private set; }
        public string ACCESSCODE_NFC_ID { get; private set; }
        public string ERR_ACCESSCODE_FIGURE { get; private set; }
        public string ACCCODE_NOTE_WARNING { get; private set; }

        /// <summary>
        /// Further resident-list texts. The defaults of ERR_LINK_MULTIPLE and
        /// RESIDENCE_WARNING_LINKID spell out ID ranges as text.
        /// </summary>
        public string RESIDENCE_NAME_TITLE { get; private set; }
        public string RESIDENCE_CALLNUM_TITLE { get; private set; }
        public string RESIDENCE_QUICKLIST_TITLE { get; private set; }
        public string RESIDENCE_CALLNUMBTN { get; private set; }
        public string RESIDENCE_REGNOBTN { get; private set; }
        public string RESIDENCE_REGISTRATION_NO { get; private set; }
        public string RESIDENCE_NAMEBTN { get; private set; }
        public string BTN_FIX { get; private set; }
        public string ERR_RESIDENCE_UNIQUE_CALLNUM { get; private set; }
        public string ERR_RESIDENCE_QUICKLIST { get; private set; }
        public string ERR_LINK_MULTIPLE { get; private set; }
        public string BTN_ADD { get; private set; }
        public string BTN_ADD_RESIDENCE { get; private set; }
        public string BTN_CALLNUMBTN_OPE { get; private set; }
        public string RESIDENCE_DATA_DELETE_MSG { get; private set; }
        public string RESIDENCE_AUTO_NO_SET_MSG { get; private set; }
        public string LBL_ADD_ROOMNO_OPE { get; private set; }
        public string LBL_SYSTITLE_CALLNUMBTN { get; private set; }
        public string LBL_CALLNUMBTN_OPE1 { get; private set; }
        public string LBL_CALLNUMBTN_OPE2 { get; private set; }
        public string LBL_CALLNUMBTN_OPE3 { get; private set; }
        public string RESIDENCE_WARNING_GUARD_ID { get; private set; }
        public string RESIDENCE_WARNING_ROOMNO { get; private set; }
        public string RESIDENCE_WARNING_NAME { get; private set; }
        public string RESIDENCE_WARNING_LINKID { get; private set; }

        /// <summary>
        /// Refresh button and greeting preview texts.
        /// </summary>
        public string BTN_DISPLAY_UPDATE { get; private set; }
        public string GREETING_BTN_PREVIEW { get; private set; }
        public string GREETING_INI_WARNING { get; private set; }

        /// <summary>
        /// Management unit station settings.
        /// </summary>
        public string TERMINAL_MANAGEMENTUNIT { get; private set; }
        public string LBL_ONETOUCH_MONITO { get; private set; }
        public string LBL_ROOM_CALL { get; private set; }
        
        /// <summary>
        /// Entrance station settings.
        /// </summary>
        public string TERMINAL_ENTRANCE { get; private set; }
        public string LBL_CALL_DISP_ZOOM { get; private set; }
        public string LBL_VISIBILITY { get; private set; }
        public string LBL_DM_STANDBY_SCREEN { get; private set; }
        public string LBL_PRIORITY_CAMERA { get; private set; }
        public string LBL_LIGHTS_BTN { get; private set; }
        public string LBL_NIGHT_LIGHTS { get; private set; }
        public string LBL_CALL_SEARCH_METHOD { get; private set; }
        public string LBL_DISP_DESIGN { get; private set; }

        /// <summary>
        /// These combo-box choices repeat the RADIO_ call-search texts under separate keys, so
        /// radio buttons and combo boxes can be worded differently.
        /// </summary>
        public string CMB_CALL_SEARCH_METHOD_DIRECT { get; private set; }
        public string CMB_CALL_SEARCH_METHOD_NAME_NO { get; private set; }
        public string CMB_CALL_SEARCH_METHOD_BUILDINGLIST { get; private set; }
        public string CMB_CALL_SEARCH_METHOD_BUILDING_NO { get; private set; }
        public string CMB_ONETOUCH_MONITOR_OFF { get; private set; }
        public string CMB_ONETOUCH_MONITOR_1 { get; private set; }
        public string CMB_ONETOUCH_MONITOR_2 { get; private set; }

        /// <summary>
        /// Room call choices.
        /// </summary>
        public string CMB_ROOM_CALL_OFF { get; private set; }
        public string CMB_ROOM_CALL_ON { get; private set; }

        /// <summary>
        /// Visibility correction choices.
        /// </summary>
        public string CMB_VISIBILITY_OFF { get; private set; }
        public string CMB_VISIBILITY_ON { get; private set; }

        /// <summary>
        /// Standby and guidance choices added alongside CMB_MSG_GREE and CMB_MSG_OPRN.
        /// </summary>
        public string CMB_MSG_QUICKLIST { get; private set; }
        public string CMB_GUIDANCE_TONE { get; private set; }

        /// <summary>
        /// Camera priority choices.
        /// </summary>
        public string CMB_PRIORITY_CAMERA_IN { get; private set; }
        public string CMB_PRIORITY_CAMERA_OUT { get; private set; }

        /// <summary>
        /// Night light choices.
        /// </summary>
        public string CMB_NIGHT_LIGHTS_OFF { get; private set; }
        public string CMB_NIGHT_LIGHTS_ON { get; private set; }

        /// <summary>
        /// Screen design choices: pattern A or pattern B.
        /// </summary>
        public string CMB_DISP_DESIGN_A { get; private set; }
        public string CMB_DISP_DESIGN_B { get; private set; }

        /// <summary>
        /// Building information texts. The defaults of the WARNING entries state length and
        /// character rules as display text only.
        /// </summary>
        public string LBL_SELF_MCX_ID { get; private set; }
        public string LBL_BUILDING_ID { get; private set; }
        public string BUILDING_INFO_NO { get; private set; }
        public string BUILDING_INFO_NAME { get; private set; }
        public string LBL_BUILDING_IPADDRESS { get; private set; }
        public string BUILDING_INFO_WARNING_NO { get; private set; }
        public string BUILDING_INFO_WARNING_NAME { get; private set; }
        public string BUILDING_INFO_WARNING_IPADDRESS { get; private set; }
        public string ERR_BUILDING_INFO_UNIQUE_NO { get; private set; }
        public string ERR_BUILDING_INFO_UNIQUE_IPADDRESS { get; private set; }
        public string ERR_BUILDING_INFO_FORMAT_IPADDRESS { get; private set; }
        public string ERR_INST_BUILDINGNO { get; private set; }

        /// <summary>
        /// Entrance information texts. ERR_ENTRANCE_ID_RANGE's default states an ID range of 2 to
        /// 16 as text.
        /// </summary>
        public string ENTRANCE_INFO_ID { get; private set; }
        public string ENTRANCE_INFO_NO { get; private set; }
        public string ENTRANCE_INFO_NAME { get; private set; }
        public string ENTRANCE_INFO_WARNING_NO { get; private set; }
        public string ENTRANCE_INFO_WARNING_NAME { get; private set; }
        public string ENTRANCE_INFO_WARNING_ID { get; private set; }
        public string ERR_ENTRANCE_INFO_UNIQUE_ID { get; private set; }
        public string ERR_ENTRANCE_INFO_UNIQUE_NO { get; private set; }
        public string ERR_INST_BUILDINGID { get; private set; }
        public string ERR_INST_ENTRANCEID { get; private set; }
        public string ERR_INST_ENTRANCENO { get; private set; }
        public string ERR_ENTRANCE_ID_RANGE { get; private set; }

        /// <summary>
        /// Management unit information texts. The three call-list errors each state a limit of four
        /// entries in their default text.
        /// </summary>
        public string MANAGEMENTUNIT_INFO_ID { get; private set; }
        public string MANAGEMENTUNIT_INFO_NO { get; private set; }
        public string MANAGEMENTUNIT_INFO_NAME { get; private set; }
        public string MANAGEMENTUNIT_INFO_CALL { get; private set; }
        public string MANAGEMENTUNIT_INFO_CALL_FORWARDING { get; private set; }
        public string MANAGEMENTUNIT_INFO_EMERGENCY { get; private set; }
        public string MANAGEMENTUNIT_INFO_WARNING_NO { get; private set; }
        public string MANAGEMENTUNIT_INFO_WARNING_NAME { get; private set; }
        public string MANAGEMENTUNIT_INFO_WARNING_ID { get; private set; }
        public string ERR_MANAGEMENTUNIT_INFO_CALL { get; private set; }
        public string ERR_MANAGEMENTUNIT_INFO_CALL_FORWARDING { get; private set; }
        public string ERR_MANAGEMENTUNIT_INFO_EMERGENCY { get; private set; }
        public string ERR_MANAGEMENTUNIT_INFO_UNIQUE_ID { get; private set; }
        public string ERR_MANAGEMENTUNIT_INFO_UNIQUE_NO { get; private set; }
        public string ERR_INST_GURADSTATIONID { get; private set; }
        public string ERR_INST_GURADSTATIONNO { get; private set; }
        public string ERR_GUARD_ID_RANGE { get; private set; }

        /// <summary>
        /// Schedule texts. ERR_SCHEDULE_TIME1_INPUT_VALUES and ERR_SCHEDULE_TIME2_INPUT_VALUES
        /// carry the same code and differ only in the slot number.
        /// </summary>
        public string SCHEDULE_TITLE { get; private set; }
        public string SCHEDULE_WARNING_DATETIME { get; private set; }
        public string SCHEDULE_TIME1 { get; private set; }
        public string SCHEDULE_TIME2 { get; private set; }
        public string SCHEDULE_TIME_START { get; private set; }
        public string SCHEDULE_TIME_END { get; private set; }
        public string SCHEDULE_TIME_OFF { get; private set; }
        public string SCHEDULE_TIME_ON { get; private set; }
        public string ERR_SCHEDULE_TIME1_INPUT_VALUES {  get; private set; }
        public string ERR_SCHEDULE_TIME2_INPUT_VALUES {  get; private set; }

        /// <summary>
        /// Network settings labels and combo choices.
        /// </summary>
        public string NETWORK_SITENAME { get; private set; }
        public string NETWORK_WARNING_RESTART { get; private set; }
        public string NETWORK_WARNING_RESTART2 { get; private set; }
        public string NETWORK_IPVERSION { get; private set; }
        public string CMB_IPV4 { get; private set; }
        public string CMB_IPV6 { get; private set; }
        public string NETWORK_SUBNETMASK { get; private set; }
        public string NETWORK_DEFAULTGATEWAY { get; private set; }
        public string NETWORK_PRIMARY_DNS { get; private set; }
        public string NETWORK_SECONDARY_DNS { get; private set; }
        public string NETWORK_NTP_ADDRESS { get; private set; }
        public string NETWORK_NTP_PORT { get; private set; }
        public string NETWORK_NTP_USE { get; private set; }
        public string NETWORK_NTP_USE_ON_CMB { get; private set; }
        public string NETWORK_NTP_USE_OFF_CMB { get; private set; }
        public string NETWORK_NTP_TIME_ZONE { get; private set; }
        public string NETWORK_SUMMER_TIME { get; private set; }
        public string NETWORK_SUMMER_NONE_CMB { get; private set; }
        public string NETWORK_SUMMER_1H_CMB { get; private set; }
        public string NETWORK_COMMUNICATION_PORT { get; private set; }
        public string NETWORK_UNLOCKER_PORT { get; private set; }
        public string NETWORK_UNLOCKER_PASS { get; private set; }
        public string NETWORK_WARNING_UNLOCKER { get; private set; }
        public string NETWORK_WARNING_UNLOCKPASS { get; private set; }
        public string NETWORK_AUDIO_PORT { get; private set; }
        public string NETWORK_VIDEO_PORT { get; private set; }
        public string NETWORK_WARNING_SITENAME { get; private set; }
        public string NETWORK_WARNING_NTP_DOMAIN { get; private set; }
        public string NETWORK_IMAGE_QUALITY { get; private set; }
        public string NETWORK_IMAGE_QUALITY_HIGTH { get; private set; }
        public string NETWORK_IMAGE_QUALITY_MEDIUM { get; private set; }
        public string NETWORK_IMAGE_QUALITY_LOW { get; private set; }

        /// <summary>
        /// Network error texts. ERR_NETWORK_UNIQUE_PORT's default also names two port numbers that
        /// may not be used, but only as message content.
        /// </summary>
        public string ERR_NETWORK_UNIQUE_PORT { get; private set; }
        public string ERR_NETWORK_MASKED_IP_ADDRESS { get; private set; }
        public string ERR_NETWORK_FORMAT_SERVER_ADDRESS { get; private set; }
        public string ERR_NETWORK_FORMAT_NTP_ADDRESS { get; private set; }
        public string ERR_INST_IPADDRESS { get; private set; }
        public string ERR_INST_NTP_ADDRESS { get; private set; }
        public string ERR_INST_DNS_ADDRESS { get; private set; }

        /// <summary>
        /// Compare-and-merge screen texts.
        /// </summary>
        public string COMPARE_MERGE_OPE { get; private set; }
        public string COMPARE_MERGE_TARGET1 { get; private set; }
        public string COMPARE_MERGE_TARGET2 { get; private set; }
        public string COMPARE_MERGE_TERMINAL_CBM { get; private set; }
        public string COMPARE_MERGE_FILE_CBM { get; private set; }
        public string COMPARE_MERGE_COMPARE_BTN { get; private set; }
        public string COMPARE_MERGE_MENU_SAVE_BTN { get; private set; }
        public string COMPARE_MERGE_MENU_FILESELECT_BTN { get; private set; }
        public string COMPARE_MERGE_LIFT2_WARNING { get; private set; }
        public string COMPARE_MERGE_MENU_END_BTN { get; private set; }
        public string COMPARE_MERGE_FILE_BTN { get; private set; }
        public string COMPARE_MERGE_HEAD_ITEM { get; private set; }
        public string COMPARE_MERGE_HEAD_KEY { get; private set; }
        public string COMPARE_MERGE_HEAD_VALUE { get; private set; }
        public string COMPARE_MERGE_HEAD_COPY { get; private set; }
        public string COMPARE_MERGE_HEAD_COPY_TO_LEFT { get; private set; }
        public string COMPARE_MERGE_HEAD_COPY_TO_RIGHT { get; private set; }
        public string COMPARE_MERGE_HEAD_COPY_TO_ALL { get; private set; }
        public string COMPARE_MERGE_WARNING_ALLCOPY { get; private set; }
        public string COMPARE_MERGE_HEAD_NETWORK_IPVER_MSG { get; private set; }
        public string COMPARE_MERGE_HEAD_NETWORK_IPADDRESS_MSG { get; private set; }
        public string COMPARE_MERGE_FIX_MSG { get; private set; }
        public string COMPARE_MERGE_MSG_SELFID_MERGE { get; private set; }
        public string COMPARE_MERGE_MSG_SELFID_MERGE_TO2 { get; private set; }
        public string COMPARE_MERGE_MSG_SELFID_MERGE_TO1 { get; private set; }
        public string COMPARE_MERGE_MSG_SELFID_MERGE_NONE { get; private set; }
        public string COMPARE_MERGE_MSG_SELFID_CHANGED { get; private set; }
        /// <summary>
        /// Unlike the other text properties, these five have public setters, so code outside the
        /// class can overwrite them. LoadLangFile still fills them by key, like the rest.
        /// </summary>
        public string COMPARE_MERGE_MSG_SAVE { get; set; }
        public string COMPARE_MERGE_BULK_OPE1 { get; set; }
        public string COMPARE_MERGE_BULK_ITEM { get; set; }
        public string COMPARE_MERGE_BULK_WARNING { get; set; }
        public string LBL_BULK_MERGE {  get; set; }
        /// <summary>
        /// Compare-and-merge errors and buttons; ERR_SAME_FILE's default carries a code in
        /// parentheses.
        /// </summary>
        public string ERR_SAME_FILE { get; private set; }
        public string ERR_COMPARE_MERGE_OVERFLOW { get; private set; }
        public string BTN_UNDO { get; private set; }
        public string BTN_SELFID_COMPARETE_DOWNLOAD { get; private set; }
        public string BTN_SELFID_COMPARETE_UNITDATA { get; private set; }
        public string COMPARE_MERGE_NOTMERGE { get; private set; }

        /// <summary>
        /// Site configuration change dialog texts.
        /// </summary>
        public string FILE_TERMINAL_ADD_DEL_IPA_OPE { get; private set; }
        public string FILE_TERMINAL_ADD_DEL_OPE { get; private set; }
        public string FILE_TERMINAL_ADD_DEL_MENU_IPA { get; private set; }
        public string FILE_TERMINAL_ADD_DEL_MENU_DM { get; private set; }
        public string FILE_TERMINAL_ADD_DEL_MENU_NAME { get; private set; }
        public string FILE_TERMINAL_ADD_DEL_MK { get; private set; }
        public string FILE_TERMINAL_ADD_DEL_DM { get; private set; }
        public string FILE_TERMINAL_ADD_DEL_NAME { get; private set; }
        public string FILE_TERMINAL_ADD_DEL_IPA_ON_OFF { get; private set; }

        /// <summary>
        /// Upload and download progress, method selection and result texts.
        /// </summary>
        public string COMU_EXP_PC_UNIT { get; private set; }
        public string COMU_IMP_UNIT_PC { get; private set; }
        public string COMU_EXP_TITLE_USB { get; private set; }
        public string COMU_EXP_TITLE_LAN { get; private set; }
        public string COMU_EXP_FILE_SEND { get; private set; }
        public string COMU_EXP_FILE_SETTING { get; private set; }
        public string COMU_IMP_TITLE_USB { get; private set; }
        public string COMU_IMP_TITLE_LAN { get; private set; }
        public string COMU_OTHER_TITLE_LAN { get; private set; }
        public string COMU_IMP_FILE_MAKE { get; private set; }
        public string COMU_IMP_FILE_RECEIV { get; private set; }
        public string COMU_GET_IPADDRESS { get; private set; }
        public string COMU_EXP_PARTNERS_SELECT { get; private set; }
        public string COMU_IMP_PARTNERS_SELECT { get; private set; }
        public string COMU_METHOD_SELECT_TITLE { get; private set; }
        public string COMU_METHOD_SELECT { get; private set; }
        public string COMU_METHOD_USB_RADIO { get; private set; }
        public string COMU_METHOD_LAN_RADIO { get; private set; }
        public string COMU_IPA_TITLE { get; private set; }
        public string COMU_IPA_SELECT { get; private set; }
        public string COMU_TERMINAL_SELECT_TITLE { get; private set; }
        public string COMU_TERMINAL_SELECT_EXP { get; private set; }
        public string COMU_TERMINAL_SELECT_IMP { get; private set; }
        public string COMU_TERMINAL_SELECT_EXP_USB { get; private set; }
        public string COMU_TERMINAL_SELECT_IMP_USB { get; private set; }
        public string COMU_LAN_RESULTS_TITLE { get; private set; }
        public string COMU_LAN_RESULTS { get; private set; }
        public string COMU_LAN_RESULTS_SUCCESS { get; private set; }
        public string COMU_LAN_RESULTS_FAILURE { get; private set; }
        public string COMU_LAN_RESULTS_INTERRUPTED { get; private set; }
        public string COMU_LAN_AUTHORIZE { get; private set; }
        public string IMAGE_USB_CONNECTION { get; private set; }

        /// <summary>
        /// Upload data error. Its default is assigned twice in Initialize with identical text.
        /// </summary>
        public string ERR_UPLOAD_DATA_RESIDENCE { get; private set; }

        /// <summary>
        /// Date and time dialog texts, including the line labels.
        /// </summary>
        public string LBL_LINE_A { get; private set; }
        public string LBL_LINE_B { get; private set; }
        public string COMUSET_DATE_OPE { get; private set; }
        public string COMUSET_DATE_SETTING { get; private set; }
        public string COMUSET_DATE_GETTING { get; private set; }
        public string COMUSET_DATE_UNITCODE { get; private set; }
        public string COMUSET_DATE_USERCODE_CONTRACTOR { get; private set; }
        public string COMUSET_DATE_USERCODE_MANAGER { get; private set; }
        public string COMUSET_DATE_INOUT_OPE { get; private set; }
        public string COMUSET_DATE_INOUT_LBL { get; private set; }
        public string COMUSET_DATE_INOUT_GET_BTN { get; private set; }
        public string COMUSET_DATE_INOUT_SET_BTN { get; private set; }
        public string COMUSET_DATE_INOUT_SYNC_BTN { get; private set; }
        public string COMUSET_DATE_INOUT_SYNC_NTP_BTN { get; private set; }
        public string COMUSET_DATE_MSG_SET { get; private set; }
        public string COMUSET_DATE_MSG_GET { get; private set; }

        /// <summary>
        /// Station search texts.
        /// </summary>
        public string COMU_SEARCH_TERMINAL_TITLE { get; private set; }
        public string COMU_SEARCH_TERMINAL_IPVER { get; private set; }
        public string COMU_SEARCH_BTN { get; private set; }
        public string COMU_SEARCH_TERMINAL_SEARCHING { get; private set; }
        public string COMU_SEARCH_TERMINAL_RESULTS_TITLE { get; private set; }
        public string COMU_SEARCH_TERMINAL_RESULTS_MACADD { get; private set; }
        public string COMU_SEARCH_TERMINAL_RESULTS_FIRMVER { get; private set; }
        public string COMU_SEARCH_TERMINAL_RESULTS_TERMINAL { get; private set; }
        public string COMU_SEARCH_TERMINAL_RESULTS_OFF { get; private set; }
        public string COMU_SEARCH_TERMINAL_RESULTS_ON { get; private set; }
        
        /// <summary>
        /// Firmware update texts.
        /// </summary>
        public string COMU_FIRMVERUP_OPE { get; private set; }
        public string COMU_FIRMVERUP_WARNING { get; private set; }
        public string COMU_FIRMVER_UPDATING { get; private set; }

        /// <summary>
        /// Log retrieval texts.
        /// </summary>
        public string COMU_GETLOG_OPE { get; private set; }
        public string COMU_GETLOG_GETTING { get; private set; }

        /// <summary>
        /// Shared status label and firmware label.
        /// </summary>
        public string COMU_CONNECTING { get; private set; }
        public string LBL_FRIMWARE { get; private set; }
        public string UNITCODE_CONTRACTOR_TITLE { get; private set; }

        /// <summary>
        /// LAN variants of the PIN prompts and the messages about building IDs that differ.
        /// </summary>
        public string UNITCODE_TITLE_LAN { get; private set; }
        public string UNITCODE_CONTRACTOR_TITLE_LAN { get; private set; }
        public string COMU_MSG_SELFID_DIFFERENT { get; private set; }
        public string COMU_MSG_SELFID_COMPARETE { get; private set; }
        public string COMU_MSG_SELFID_NOT_COMPARETE { get; private set; }
        /// <summary>
        /// DL_GUARDINFO_CHECK_OFF's default carries one {0} placeholder, placed directly after a
        /// fixed prefix.
        /// </summary>
        public string DL_GUARDINFO_CHECK_OFF { get; private set; }
        public string DL_DIFF_SELFID { get; private set; }

        /// <summary>
        /// Communication error texts. The defaults set in Initialize embed a letter-and-digits code
        /// in parentheses inside the message itself.
        /// </summary>
        public string ERR_COMU_INPUT_USERCODE { get; private set; }
        public string ERR_USB_PICTURE_SIZE { get; private set; }
        public string ERR_USB_TIMEOUT { get; private set; }
        public string ERR_USB_CONNECTION_TERMINAL { get; private set; }
        public string ERR_USB_RETRY_OVER { get; private set; }
        public string ERR_USB_REGISTRATION_DATA { get; private set; }
        public string ERR_USB_DISCONNECTION { get; private set; }
        public string ERR_USB_PLURAL_UNIT { get; private set; }
        public string ERR_USB_SEND_PICTURE { get; private set; }
        public string ERR_LAN_NTP_CANNOT_CONNECT { get; private set; }
        public string ERR_LAN_SYSTEM { get; private set; }
        public string ERR_LAN_LINE_INUSE { get; private set; }
        public string ERR_LAN_DISCONNECTION { get; private set; }
        public string ERR_LAN_FILE_TRANSFER { get; private set; }
        public string ERR_LAN_TIMEOUT { get; private set; }
        public string ERR_LAN_TIME_QUANTITY { get; private set; }
        public string ERR_LAN_SETTING_REFLECTION { get; private set; }
        public string ERR_LAN_FILE_MAKING { get; private set; }
        public string ERR_LAN_FIRM_VERUP { get; private set; }
        public string ERR_TERMINAL_NUMBER { get; private set; }
        public string ERR_TERMINAL_ADD_DEL { get; private set; }
        public string ERR_COMU_INPUT_USERCODE_MANAGER { get; private set; }
        public string ERR_LAN_BUILD_ID { get; private set; }

        /// <summary>
        /// Ninety-nine time zone names numbered 1 to 99. Initialize fills them in ascending UTC
        /// offset, from UTC-12:00 to UTC+14:00, so the number in each name is that entry's position
        /// in the list. Any code that maps a list index to these names relies on this order.
        /// </summary>
        public string NETWORK_NTP_TIME_ZONE_1 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_2 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_3 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_4 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_5 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_6 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_7 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_8 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_9 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_10 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_11 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_12 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_13 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_14 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_15 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_16 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_17 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_18 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_19 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_20 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_21 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_22 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_23 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_24 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_25 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_26 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_27 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_28 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_29 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_30 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_31 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_32 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_33 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_34 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_35 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_36 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_37 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_38 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_39 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_40 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_41 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_42 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_43 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_44 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_45 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_46 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_47 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_48 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_49 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_50 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_51 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_52 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_53 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_54 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_55 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_56 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_57 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_58 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_59 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_60 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_61 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_62 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_63 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_64 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_65 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_66 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_67 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_68 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_69 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_70 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_71 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_72 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_73 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_74 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_75 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_76 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_77 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_78 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_79 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_80 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_81 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_82 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_83 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_84 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_85 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_86 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_87 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_88 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_89 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_90 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_91 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_92 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_93 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_94 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_95 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_96 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_97 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_98 { get; private set; }
        public string NETWORK_NTP_TIME_ZONE_99 { get; private set; }
        #endregion

        #endregion
        /// <summary>
        /// After construction the object is fully populated with defaults, so a caller can use it
        /// without ever calling LoadLangFile.
        /// </summary>
        public LangFile()
        {
            // Set before Initialize runs. Initialize never touches IsLoaded, so a new object
            // reports false until a load completes.
            IsLoaded = false;
            // 初期化しておいたほうがテストがラクそうなのでしておきます
            Initialize();
        }

        /// <summary>
        /// Assigns the built-in defaults, top to bottom; any property not assigned here stays null
        /// until a file supplies it. Where one value is derived from another, as
        /// TOOL_FILE_COMPARE_MERGE is, the source assignment must come first.
        /// </summary>
        private void Initialize()
        {
            // The first block gives English defaults. From SYS_TITLE onward the defaults are
            // mostly Japanese. Both sets remain until a language file replaces individual keys.
            MAIN_TITLE = "GH System Program Menu";

            // Tab captions, matching the TAB_ properties declared first in the class.
            TAB_LANG = "Language";
            TAB_IDCD = "ID Code";
            TAB_ACCCD = "AccessCode";
            TAB_REGINFO = "Resident";
            TAB_TIME = "Timer";
            TAB_GREE = "Greeting";
            TAB_OPTION1 = "Lift Control 1";
            TAB_OPTION2 = "Lift Control 2";

            // File menu defaults. MENU_FILE_COMPARE_MERGE and MENU_FILE_TERMINAL_ADD_DEL are
            // assigned later, in the Japanese block.
            MENU_TITLE_FILE = "File";
            MENU_FILE_NEW = "New Site";
            MENU_FILE_OPEN = "Open Site";
            MENU_FILE_SAVE = "Save";
            MENU_FILE_AS_SAVE = "Save As...";
            MENU_FILE_COMPOSITION = "Combine Data";
            MENU_FILE_PRINT = "Print...";
            MENU_FILE_EXIT = "Exit";

            // Edit menu defaults.
            MENU_TITLE_EDIT = "Edit";
            MENU_EDIT_CUT = "Cut";
            MENU_EDIT_COPY = "Copy";
            MENU_EDIT_PASTE = "Paste";

            // View menu defaults. The Norwegian, Finnish and Turkish entries are assigned later,
            // with Japanese text.
            MENU_TITLE_VIEW = "View";
            MENU_VIEW_LANGUAGE = "Language";
            MENU_VIEW_JAPANESE = "Japanese";
            MENU_VIEW_ENGLISH = "English";
            MENU_VIEW_FRENCH = "French";
            MENU_VIEW_GERMAN = "German";
            MENU_VIEW_SPANISH = "Spanish";
            MENU_VIEW_DUTCH = "Dutch";
            MENU_VIEW_ITALIAN = "Italian";
            MENU_TOOL_BAR = "Toolbars";
            MENU_LIFT_CONTROL = "Lift Control";

            // The connection menu title is English here, while MENU_COMU_EXP, MENU_COMU_IMP and
            // the other connection entries are set later in Japanese.
            MENU_TITLE_COMU = "Connection";

            // COM port entries, with the same text in every language unless a file sets them.
            MENU_COMU_SELCOM = "COM Port";
            MENU_COMU_COM1 = "COM1";
            MENU_COMU_COM2 = "COM2";
            MENU_COMU_COM3 = "COM3";
            MENU_COMU_COM4 = "COM4";
            MENU_COMU_COM5 = "COM5";
            MENU_COMU_COM6 = "COM6";
            MENU_COMU_COM7 = "COM7";

            MENU_TITLE_HELP = "Help";
            MENU_HELP_VER = "Version";

            // IDOK/IDYES and IDCANCEL/IDNO share Yes and No here. A file can still give them
            // different wording, because they are distinct keys.
            IDOK = "Yes";
            IDCANCEL = "No";
            ID2OK = "OK";
            ID2CANCEL = "Cancel";
            IDYES = "Yes";
            IDNO = "No";

            // Display-language defaults. DISPLANG_TITLE is not among them; it is set later.
            DISPLANG_ENGLISH = "English";
            DISPLANG_FRENCH = "French";
            DISPLANG_GERMAN = "German";
            DISPLANG_SPANISH = "Spanish";
            DISPLANG_DUTCH = "Dutch";
            DISPLANG_ITALIAN = "Italian";


            // The \" escapes place literal double quotes around the asterisk in the message. A
            // language file line needs no such escaping, because each value is read exactly as
            // written after the key.
            IDCODE_ERRORMSG = "Enter \"*\" the 4-digit number for ID Code:";
            ACCESSCODE_TITLE = "Input ID Code";
            ACCESSCODE_ERRORMSG = "Wrong No. Of Digit";

            // Timer defaults. The ranges written in these strings are text only; they do not set
            // any limit.
            TIMER_TITLE = "Set timer";
            TIMER_OPETITLE = "Set operation timer (15-99 sec)";
            TIMER_PRGTITLE = "Set program timer (30-99 sec)";
            TIMER_CALLTITLE = "Set call duration (30-99 sec)";
            TIMER_SEC = "sec.";
            TIMER_OPEERRORMSG = "Enter the number 15 to 99 (sec) for operation timer:";
            TIMER_PRGERRORMSG = "Enter the number 30 to 99 (sec) for program timer:";
            TIMER_CALERRORMSG = "Enter the number 30 to 99 (sec) for call duration:";

            // Greeting defaults. GREETING_WARNING holds a character-code range as plain text.
            GREETING_TITLE = "Change greeting message of GT-NS/GT-DM(V)/GH-NS in stand-by mode";
            GREETING_WARNING = "(ASCII:0x20 - 0x7E)";
            GREETING_REMAIN = "Remaining Letters";
            GREETING_ERRORMSG = "Illeagal Letter used";
            GREETING_SCROLL = "Scroll Speed";

            // Lift control 1 defaults. LIFT1_SEC and TIMER_SEC both default to sec. with a dot.
            LIFT1_TITLE_CONNECT = "Connection";
            LIFT1_TITLE_RELAY = "Output Type";
            LIFT1_TITLE_TIME = "Timer";
            LIFT1_FRAME_CONNECT = "Connecting Status";
            LIFT1_CONFIRM = "Check";
            LIFT1_SEC = "sec.";
            LIFT1_TIMEERRMSG = "Enter the number 1 to 600 (sec) for Timer:";

            // Lift control 2 defaults. The copy and paste entries repeat words, but each has its
            // own key.
            LIFT2_SORT1 = "Sort By Room #";
            LIFT2_SORT2 = "Sort By Name";
            LIFT2_RYNO = "Relay No RY1-20";
            LIFT2_LCNO = "GHW-LC ID 1-16";
            LIFT2_RMENU_1ROW_COPY = "Copy";
            LIFT2_RMENU_1ROW_PAST = "Paste";
            LIFT2_RMENU_1COL_COPY = "Copy";
            LIFT2_RMENU_1COL_PAST = "Paste";
            LIFT2_RMENU_APPLY = "Apply <- ->";

            // Confirmation question defaults.
            QUIT_MSG = "Do you want to Quit?";
            SAVE_MSG = "Do you want to Save?";
            NEW_MSG = "Do you want to create new file?";
            FILE_INVALIDNAME = "Invalid form.";

            // UPDATE_UMSG is set here; UPDATE_MSG gets its default later, in the communication
            // block.
            UPDATE_UMSG = "Do you want to overwrite the existing data?";

            COMPOSITION_MSG = "Overwrite?";

            // Message-box title and link-data label defaults.
            MSG_TITLE = "GH System";
            CHECH_MSG = "LinkData";

            // Transfer result defaults. COMMUNI_MODEERR differs from COMMUNI_ERRORMSG only by the
            // code appended in parentheses.
            COMMUNI_SUCORMSG = "Data transfer succeeded";
            COMMUNI_ERRORMSG = "Data Transfer Error";
            COMMUNI_MODEERR = "Data Transfer Error(110)";

            AUTH_ERRORMSG = "Invalid ID Code.";

            // Resident list column and sort-button defaults. RESIDENCE_ROOMNOUP and
            // RESIDENCE_ROOMNODN split one heading into two words, and the NAMELIST pair does the
            // same.
            RESIDENCE_NAMETITLE = "Sort By Name";
            RESIDENCE_ROOMNOUP = "Room";
            RESIDENCE_ROOMNODN = "Number";
            RESIDENCE_NAMELISTUP = "Resident";
            RESIDENCE_NAMELISTDN = "Name (Capitals only)";
            RESIDENCE_ROOMBTN = "Sort By Room #"; 

            // Resident list messages; the ones ending in a question mark are yes/no prompts.
            RESIDENCE_UNIQUE = "The Room Number is already used.";
            RESIDENCE_NONUMBER = "No Room Number Entered.";
            RESIDENCE_CANCELMSG = "Do you want to quit without updating?";
            RESIDENCE_INSTNUMBER = "Do you want to assign the room number(s) automatically?";
            RESIDENCE_ILLEGALLENGTH = "Character limitation is exceeded. Do you want to proceed?";
            RESIDENCE_ILLEGALCHAR = "Invalid character(s) used. Do you want to proceed?";
            RESIDENCE_OVERFLOW = "Can't make a copy. Invalid number of lines or rows used.";
            // The \".\" style escapes place quoted punctuation in the text. The 16-character name
            // limit stated here differs from the 32 in RESIDENCE_WARNING2.
            RESIDENCE_WARNING = "1-6 digit room #,0-16 digit resident name (0-9 A-Z \".\" \",\" \"-\" \"/\") A-Z Capitals only";
            RESIDENCE_OK = "Enter OK";
            RESIDENCE_ROOMNO_TITLE = "Room #";
            RESIDENCE_NAMELIST_TITLE = "Name";
            RESIDENCE_KEY_TITLE = "Registration No";
            RESIDENCE_TITLE = "Input room # and resident name";

            // Print dialog defaults.
            PRINT_TITLE = "Print Option";
            PRINT_IDCODE = "ID Code";
            PRINT_ACCESSCODE = "Access Code";
            PRINT_ROOMNAME = "Resident Information";
            PRINT_NAME = "List by Name";
            PRINT_ROOMNO = "List by Room #";
            PRINT_TIMER = "Timer";
            PRINT_MESSAGE = "Greeting";
            PRINT_PRINTOUT = "Print";
            PRINT_CANCEL = "Cancel";
            // Printout labels. PRINT_SEC defaults to sec without a dot.
            PRINT_FILENAME = "File Name";
            PRINT_SCROLL = "Scroll Speed";
            PRINT_OPETITLE = "Operation Timer";
            PRINT_PRGTITLE = "Program Timer";
            PRINT_CALLTITLE = "Call Duration";
            PRINT_SEC = "sec";
            PRINT_LIFT1 = "Lift Control 1";
            PRINT_LIFT2 = "Lift Control 2";
            PRINT_STATIC_NO = "No.";
            PRINT_STATIC_ROOM = "Room";
            PRINT_STATIC_NAME = "Name";
            PRINT_STATIC_LCID = "(GHW-LC ID 1-16)";

            // FILEWRITEERR_MSG is set here in English; FILEREADERR_MSG is set later with a code.
            FILEWRITEERR_MSG = "File Save Error";

            // Help texts are fixed literals here; no part of them is computed at run time.
            HELP_TITLE1 = "GT/GH System Version 1.20";
            HELP_TITLE2 = "Copyright (C) 2010 Valbeto Co.,Ltd All Right Reserved";

            // Combine dialog and on/off combo defaults.
            COMPOSITION_BUTTON1 = "Combine";
            COMPOSITION_STATIC = "Combine List";
            CMB_CONNECT = "ON";
            CMB_NOTCONNECT = "OFF";
            CMB_MAKE = "N.O.";
            CMB_BREAK = "N.C.";

            // Mode selection defaults.
            MAIN_TITLE2 = "GT System Menu";
            MODE_TITLE = "Select Mode";
            MODE_GH = "GH System Mode";
            MODE_GT = "GT System Mode";

            // Access code header and digit-count defaults.
            ACCESSCODE_HEADER = "ID Code";
            ACCESSCODE_FIGURE = "No. of Digit";

            // The 32-character variant of the resident warning.
            RESIDENCE_WARNING2 = "1-6 digit room #,0-32 digit resident name (0-9 A-Z \".\" \",\" \"-\" \"/\") A-Z Capitals only";
            COMPOSITION_TITLE = "Combine";
            COMPOSITION_FILE = "File";
            BTN_SELECT = "Select Mode";

            // Picture upload defaults.
            IMAGE_FILE = "Picture Data";
            IMAGE_SENDBTN = "Upload";
            SYS_ERROR = "System Error";
            MENU_COM_IMAGE = "Upload Picture";
            IMAGE_TITLE = "Picture Stand-bye";

            // Mode change question.
            MODE_CONVERT_MSG = "Change Mode?";

            // Station and link setting defaults.
            TAB_TERMINAL = "Station Setting";
            MENU_DISP_LINK = "Link Setting";
            MENU_DISP_TERMINAL = "Station Setting";
            RESIDENCE_LINK_TITLE = "Link Setting";
            LINK_ERRMSG = "Invalid Data";

            // Station-setting header and labels.
            TERMINAL_TITLE = "Click \"Checkbox\" for Setting";
            
            LBL_SORT_ORDER = "Sort Setting";
            LBL_CALL_EX = "Call-In Output";
            LBL_EMERGENCY_EX = "Emergency Alarm Output";
            LBL_MONITOR = "Monitor Entrance";
            LBL_CALL_DISP = "Call-In Display";
            LBL_ROOMNO_OFF = "Display Room No.";
            LBL_SOUND_LANG = "Guide Language";
            LBL_MESSAGE = "Standby Screen";
            LBL_UNLOCK_TIME = "Release Timer";
            LBL_CHANGE_CAMERA = "Light or CCTV";
            LBL_BRIGHTNESS = "Brightness";
            LBL_SLOW = "Slow";
            LBL_FAST = "Fast";
            LBL_DARK = "Dark";
            LBL_LIGHT = "Bright";

            // Combo choice defaults. Several OFF/ON pairs share text but keep separate keys.
            CMB_ORDER_NAME = "Sort By Name";
            CMB_ORDER_ROOMNO = "Sort By Room #";
            CMB_CALL_OFF = "OFF";
            CMB_CALL_ON = "ON";
            CMB_EMERGENCY_OFF = "OFF";
            CMB_EMERGENCY_ON = "ON";
            CMB_DISABLE = "OFF";
            CMB_ENABLE = "ON";
            CMB_GUIDANCE = "No Guidance";
            CMB_MSG_GREE = "Greeting";
            CMB_MSG_OPRN = "Operation";
            CMB_UNLOCK_0 = "0=While Pressed";
            CMB_CAMERA_OFF = "Light Control";
            CMB_CAMERA_ON = "CCTV Switch";
            CMB_ROOMNO_OFF = "OFF";
            CMB_ROOMNO_ON = "ON";
            // Call display choices, made of the words ZOOM and WIDE with a seconds figure.
            CMB_CALLDISP_Z = "ZOOM";
            CMB_CALLDISP_W = "WIDE";
            CMB_CALLDISP_Z3 = "ZOOM 3s, WIDE";
            CMB_CALLDISP_W3 = "WIDE 3s, ZOOM";

            // From here on, the defaults are mostly Japanese. SYS_TITLE and SYS_TITLE_SHORT get
            // identical text, so they differ only if a language file sets them differently.
            SYS_TITLE = "Valbeto GT 設定ツール for Windows";
            SYS_TITLE_SHORT = "Valbeto GT 設定ツール for Windows";
            ERROR_TITLE = "エラー";

            // View menu entries for the three languages added after the first set.
            MENU_VIEW_NORWEGIAN = "ノルウェー語";
            MENU_VIEW_FINNISH = "フィンランド語";
            MENU_VIEW_TURKISH = "トルコ語";

            // Main window list headings.
            MAIN_TERMINAL_LIST = "端末一覧";
            MAIN_SETTINGS_LIST = "設定一覧";

            // Menu captions for compare-and-merge and site-configuration change.
            MENU_FILE_COMPARE_MERGE = "設定の比較とマージ";
            MENU_FILE_TERMINAL_ADD_DEL = "サイト構成変更";
            // Derived from the line above: each && becomes the word and, so Compare && Merge would
            // become Compare and Merge. The default holds no &&, so the two start out equal.
            // LoadLangFile does not recompute this, so a file that changes MENU_FILE_COMPARE_MERGE
            // must also set TOOL_FILE_COMPARE_MERGE. Moving this line above the previous one would
            // call Replace on null.
            TOOL_FILE_COMPARE_MERGE = MENU_FILE_COMPARE_MERGE.Replace("&&", "and");

            #region GT通信ツール
            // Navigation button defaults for step-by-step dialogs.
            ID2REV = "戻る";
            ID2NEXT = "次へ";
            ID2APPLY = "適用";

            // Quit-button defaults.
            BTN_QUIT_SAVE = "保存して終了";
            BTN_QUIT_NOSAVE = "保存せずに終了";

            // The (&E) and (&I) suffixes are part of the stored text. Any ampersand handling
            // happens wherever the caption is shown, not here.
            MENU_COMU_EXP = "アップロード(PC -> 端末)(&E)";
            MENU_COMU_IMP = "ダウンロード(PC <- 端末)(&I)";
            MENU_COMU_SELNIC = "NICの設定";
            MENU_COMU_SET_DATE = "日時取得・設定";
            MENU_COMU_SEARCH_TERMINAL = "端末検索";
            MENU_COMU_FIRM_VERUP = "ファームウェアバージョンアップ";
            MENU_COMU_GETLOG = "ログ取得";

            // Save and quit confirmation defaults.
            SAVE_MSG_TERMINAL = "端末の設定を保存しますか？";
            SAVE_MSG_ALL = "全ての端末の設定を保存しますか？";
            SAVE_MSG_SITE = "サイト構成を保存しますか？";
            QUIT_MSG_NOSAVE = "設定を保存せずに終了しますか？";

            #region 設定ファイル
            // Device and station kind labels. Most of these defaults are abbreviations or English
            // words, so they read the same in every language unless a file sets them.
            LBL_MCX = "MCX";
            LBL_MKB = "MKB";
            LBL_DMB = "DMB";
            LBL_DMB_DB = "DMB/DB";
            LBL_BCXB = "BCXB";
            LBL_GUARD_STATION = "Guard Station";
            LBL_ENTRANCE_STATION = "Entrance Station";
            LBL_DMB_ONLY = "GT-DMB Only";
            LBL_BUILDING_CENTRAL = "集中棟";
            LBL_BUILDING_RESIDENTIAL = "住居棟";

            // Settings-file tab defaults.
            TAB_USERCODE = "ユーザーコード";
            TAB_CALL_SEARCH_METHOD = "呼出先検索方式";
            TAB_BUILDING_INFO = "棟情報";
            TAB_ENTRANCE_INFO = "集玄情報";
            TAB_MANAGEMENTUNIT_INFO = "管親情報";
            TAB_NETWORK = "ネットワーク設定";
            TAB_SCHEDULE = "スケジュール設定";

            // Site selection defaults.
            SITESELECT_OLD_SETTINGS = "旧端末は旧設定ツールで設定してください。";
            LBL_NEW_SITE = "新規サイト作成";
            LBL_START_OPE = "操作を選択して下さい。";
            LBL_SELECT_SITE = "既存サイト編集";
            SITESELECT_TITLE = "サイト選択";
            SITESELECT_OPE = "編集権限及びサイトを選択して下さい";
            LBL_SITE_SELECT = "サイト選択";
            LBL_EDITING_AUTHORITY = "編集権限";
            CMB_MANAGER = "管理人";
            CMB_CONTRACTOR = "施工者";
            // Error texts from here on carry a letter-and-digits code in parentheses inside the
            // message. A translation must copy the code, because nothing else in this class stores
            // it.
            ERR_SITE_OPEN = "既存サイトオープンエラーです(F003)";
            ERR_SETTING_FILE_OPEN = "設定ファイルオープンエラーです(F005)";

            // Both defaults end with a trailing space. Values read from files are stored untrimmed
            // as well, so spaces after the colon in a file line are kept.
            ERR_SITE_FAILED_GET_ALL = "既存サイトの情報を取得できませんでした(F006) ";
            ERR_SITE_FAILED_GET_SOME = "一部の既存サイトの情報を取得できませんでした(F007) ";

            // New-site dialog defaults.
            NEW_SITE_TITLE = "新規サイト作成：システム選択";
            NEW_SITE_OPE = "編集権限とサイト構成を選択して下さい。";
            LBL_SITE_CONFIG = "サイト構成";
            NEW_SITE_SINGLE_RADIO = "単棟システム";
            NEW_SITE_MULTIPLE_RADIO = "多棟システム";
            NEW_SITE_MANAGEMENTUNIT = "管理室親機数";
            NEW_SITE_ENTRANCE = "集合玄関機数";

            // Multi-building and single-building new-site defaults, including the on/off combo
            // choices.
            NEW_SITE_MULTIPLE_TITLE = "新規サイト作成：多棟システム";
            NEW_SITE_MULTIPLE_OPE = "サイト名、棟数、棟毎の棟種別及び使用端末台数を入力してください。";
            LBL_SITE_NAME = "サイト名";
            NEW_SITE_BCX = "拡張制御機";
            NEW_SITE_MCX = "棟制御機";
            NEW_SITE_SINGLE_TITLE = "新規サイト作成：単棟システム";
            NEW_SITE_SINGLE_OPE = "サイト名、各端末の使用台数を入力してください。";
            NEW_SITE_BCX_OFF_CMB = "なし";
            NEW_SITE_BCX_ON_CMB = "あり";

            // The {0} placeholder sits inside square brackets and is the only format slot in this
            // text.
            NEW_SITENAME_DUPLICATED = "既に同じ名前のサイトが存在しているため、本ツール上では[{0}]という名称で表示します。";
            ERR_SITE_CREATE = "新規サイト作成エラーです(F004)";

            // MENU_FILE_BACKUP keeps an English default among the Japanese ones. A language file
            // overrides it like any other key.
            MENU_FILE_BACKUP = "Backup Settings";
            LBL_BACKUP_OPE = "(翻訳依頼中)別名で保存します。サイト名を入力してください。";
            ERR_BACKUP = "(翻訳依頼中)バックアップに失敗しました(F009)";

            // Display-language names, with English defaults. DISPLANG_TITLE's default begins with
            // a colon, which a file line can reproduce because colons after the first are rejoined
            // into the value.
            DISPLANG_NORWEGIAN = "Norwegian";
            DISPLANG_FINNISH = "Finnish";
            DISPLANG_TURKISH = "Turkish";
            DISPLANG_TITLE = ":ユニット表示言語を選択してください";

            // User code defaults. The format and error texts describe the * and # prefixes and the
            // allowed NFC lengths.
            USERCODE_TITLE = "PINコード及びNFCタグIDを入力してください。";
            USERCODE_TITLE_BCXB = "PINコードを入力してください。";
            USERCODE_CONTRACTOR_CODE = "施工者PINコード";
            USERCODE_CONTRACTOR_NFC = "施工者NFCタグID";
            USERCODE_MANAGER_CODE = "管理人PINコード";
            USERCODE_MANAGER_NFC = "管理人NFCタグID";
            USERCODE_FORMAT_CODE = "施工者PINコード：先頭*と数字4桁（例：*1234）";
            USERCODE_FORMAT_CODE_MANAGER = "管理人PINコード：先頭#と数字4桁（例：#1234）";
            // A long single-line default. Each file value occupies one line, so a replacement must
            // also fit on one line, though it may contain colons.
            ERR_USERCODE_INPUTDATA = "入力値が違います。(S003) [施工者PINコード]先頭*＋数字４桁 [管理人PINコード]先頭#＋数字４桁　[NFCタグID]ID：0-9、A-F（桁数：8桁、14桁、16桁、20桁）";
            ERR_USERCODE_INPUTDATA_MANAGER = "入力値が違います。(S003) [管理人PINコード]先頭#＋数字４桁　[NFCタグID]ID：0-9、A-F（桁数：8桁、14桁、16桁、20桁）";
            ERR_NFCID_UNIQUE = "管理人と施工者のNFCタグIDが重複しています(S048)";

            // Call-search-method tab defaults.
            CALL_SEARCH_METHOD_TITLE = "呼出先の検索方式を選択して下さい。";
            CALL_SEARCH_METHOD_WARNING = "棟リスト選択、棟番号入力を使用する場合は、必ず棟情報を設定して下さい。";
            CALL_SEARCH_METHOD_NOT_USE = "※本機器では使用されません";
            RADIO_CALL_SEARCH_METHOD_DIRECT = "ダイレクト入力";
            RADIO_CALL_SEARCH_METHOD_NAME_NO = "名前検索・番号検索";
            RADIO_CALL_SEARCH_METHOD_BUILDINGLIST = "棟リスト選択";
            RADIO_CALL_SEARCH_METHOD_BUILDING_NO = "棟番号入力";

            // Access code defaults.
            ACCESSCODE_CODE_KIND = "暗証番号種別";
            ACCESSCODE_CODE_NOTE = "備考";
            ACCESSCODE_PIN_CODE = "PINコード";
            ACCESSCODE_NFC_ID = "NFCタグID";
            ACCESSCODE_PIN_CHARACTERS = "PINコード：数字のみ";
            LBL_FORMAT_NFC_ID = "NFCタグID：8桁または14桁、16桁、20桁の英数字（0-9、A-F(Capitals only)）";
            ACCCODE_NOTE_WARNING = "備考: 最大16文字。メモの目的のみ。";

            // Resident list defaults for the newer layout.
            RESIDENCE_NAME_TITLE = "居住者名";
            RESIDENCE_CALLNUM_TITLE = "呼出 ボタン";
            RESIDENCE_QUICKLIST_TITLE = "クイック リスト";
            RESIDENCE_CALLNUMBTN = "呼出ボタン番号順 #";
            RESIDENCE_NAMEBTN = "居住者名順";
            RESIDENCE_REGNOBTN = "登録番号順 #";
            RESIDENCE_REGISTRATION_NO = "登録 番号";
            ERR_RESIDENCE_UNIQUE_CALLNUM = "呼出ボタン番号が重複しています。(S009)";
            ERR_RESIDENCE_QUICKLIST = "クイックリスト登録エラーです(S010)　クイックリストの選択値が重複、または登録件数が4件を超えています。";
            // ERR_LINK_MULTIPLE's default lists the accepted ID forms as text.
            ERR_LINK_MULTIPLE = "データが不正です。(S008)  S1-500, A1-500, B1-500, CS2, CA2, CB1-2を入力してください。";
            BTN_ADD = "追加";
            BTN_ADD_RESIDENCE = "居住者を追加";
            BTN_CALLNUMBTN_OPE = "呼出ボタン番号の割り当てについて";
            RESIDENCE_DATA_DELETE_MSG = "同一部屋番号が存在し、部屋名称が未入力のデータを削除します。よろしいですか？";
            RESIDENCE_AUTO_NO_SET_MSG = "呼出ボタン番号に対して部屋番号が未設定のため、自動付与されました。";
            LBL_ADD_ROOMNO_OPE = "追加する部屋番号を選択して下さい。";
            LBL_SYSTITLE_CALLNUMBTN = "呼出ボタン番号の割り振りについて";
            LBL_CALLNUMBTN_OPE1 = "呼出ボタン番号は以下のルールに従って設定して下さい。";
            LBL_CALLNUMBTN_OPE2 = "・端末の呼出ボタン番号は上から順番に割り振られています。";
            LBL_CALLNUMBTN_OPE3 = "・実際のパネルでの呼出ボタン番号は図のようになります(呼出ボタン番号5番は使用不可)。";
            // Resident warnings describing allowed characters and IDs, as display text.
            RESIDENCE_WARNING_GUARD_ID = "※CS1、CA1は設定しても使用されません。";
            RESIDENCE_WARNING_LINKID = "居室ID：S1～500, A1～500, B1～500, CS1～2, CA1～2, CB1～2。同部屋番号内での重複不可。";
            RESIDENCE_WARNING_ROOMNO = "部屋番号：0～9、A～Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、Å、Æ、Øの入力のみ可能。";
            RESIDENCE_WARNING_NAME = "居住者名：0-9、A-Z、およびピリオド、カンマ、ハイフン、スラッシュ、半角空白、Å、Æ、Ø、@、＃、＆の入力のみ可能。";
            BTN_DISPLAY_UPDATE = "画面を更新する";

            // Greeting preview and empty-greeting notes.
            GREETING_BTN_PREVIEW = "プレビュー";
            GREETING_INI_WARNING = "未入力の場合は端末の表示言語の設定に従い固定のメッセージが表示されます。";

            // Management unit station labels.
            TERMINAL_MANAGEMENTUNIT = "管理室親機の設定";
            LBL_ONETOUCH_MONITO = "ワンタッチ転送モニター先集玄";
            LBL_ROOM_CALL = "居室発呼";
            
            // Entrance station labels.
            TERMINAL_ENTRANCE = "集合玄関機の設定";
            LBL_CALL_DISP_ZOOM = "呼出時画面ズーム位置";
            LBL_VISIBILITY = "みやすさ設定";
            LBL_DM_STANDBY_SCREEN = "待受画面設定";
            LBL_PRIORITY_CAMERA = "優先カメラ設定";
            LBL_LIGHTS_BTN = "照明ボタン設定";
            LBL_NIGHT_LIGHTS = "夜間照明設定";
            LBL_CALL_SEARCH_METHOD = "呼出先検索方式設定";
            LBL_DISP_DESIGN = "画面デザイン";

            // Combo choices for call search, monitor target and room call.
            CMB_CALL_SEARCH_METHOD_DIRECT = "ダイレクト入力";
            CMB_CALL_SEARCH_METHOD_NAME_NO = "名前検索・番号検索";
            CMB_CALL_SEARCH_METHOD_BUILDINGLIST = "棟リスト選択";
            CMB_CALL_SEARCH_METHOD_BUILDING_NO = "棟番号入力";
            CMB_ONETOUCH_MONITOR_OFF = "未使用";
            CMB_ONETOUCH_MONITOR_1 = "集玄1";
            CMB_ONETOUCH_MONITOR_2 = "集玄2";
            CMB_ROOM_CALL_OFF = "不可";
            CMB_ROOM_CALL_ON = "可";
            // Visibility choices.
            CMB_VISIBILITY_OFF = "補正無し";
            CMB_VISIBILITY_ON = "補正有り";
            CMB_ORDER_NAME = "居住者名順";
            
            LBL_BRIGHTNESS = "明るさ調整（DMB）";
            
            // Standby-screen choices. CMB_MSG_JPEG is set here, while the other CMB_MSG entries
            // were set in the English block.
            CMB_MSG_QUICKLIST = "クイックリスト(DMBのみ)";
            CMB_GUIDANCE_TONE = "トーン";
            CMB_MSG_JPEG = "ピクチャー(DMBのみ)";

            // Camera priority choices.
            CMB_PRIORITY_CAMERA_IN = "内蔵カメラ";
            CMB_PRIORITY_CAMERA_OUT = "外部カメラ";

            // Night light choices.
            CMB_NIGHT_LIGHTS_OFF = "自動点灯(OFF)";
            CMB_NIGHT_LIGHTS_ON = "常時点灯(ON)";

            // Screen design pattern choices.
            CMB_DISP_DESIGN_A = "パターンA";
            CMB_DISP_DESIGN_B = "パターンB";

            // Building information defaults.
            LBL_SELF_MCX_ID = "自棟ID";
            LBL_BUILDING_ID = "棟ID";
            BUILDING_INFO_NO = "棟番号";
            BUILDING_INFO_NAME = "棟名称";
            LBL_BUILDING_IPADDRESS = "IPアドレス";
            BUILDING_INFO_WARNING_NO = "棟番号：1-4桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、Å、Æ、Øのみ有効） A-Z Capitals only";
            BUILDING_INFO_WARNING_NAME = "棟名称：0-32桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、@、#、&のみ有効） A-Z Capitals only";
            // The address ranges here are message text only; no parsing happens in this class.
            BUILDING_INFO_WARNING_IPADDRESS = "IPアドレス：[IPv4]1.0.0.1-223.255.255.254 [IPv6]2000::/3 or FD00::/8";
            ERR_BUILDING_INFO_UNIQUE_NO = "棟番号が重複しています。(S011)";
            ERR_BUILDING_INFO_UNIQUE_IPADDRESS = "IPアドレスが重複しています。(S013)";

            // Entrance information defaults. ERR_ENTRANCE_ID_RANGE states the range 2 to 16.
            ENTRANCE_INFO_ID = "集玄ID";
            ENTRANCE_INFO_NO = "集玄番号";
            ENTRANCE_INFO_NAME = "集玄名称";
            ENTRANCE_INFO_WARNING_NO = "集玄番号：1-6桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、Å、Æ、Øのみ有効） A-Z Capitals only";
            ENTRANCE_INFO_WARNING_NAME = "集玄名称：0-32桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、@、#、&のみ有効） A-Z Capitals only";
            ENTRANCE_INFO_WARNING_ID = "MCXを接続する場合は、ID1の集玄を接続できません。";
            ERR_ENTRANCE_INFO_UNIQUE_ID = "集玄IDが重複しています。(S014)";
            ERR_ENTRANCE_INFO_UNIQUE_NO = "集玄番号が重複しています。(S015)";
            ERR_INST_BUILDINGID = "棟IDを入力してください(S029)";
            ERR_INST_ENTRANCEID = "集玄IDを入力してください(S031)";
            ERR_INST_ENTRANCENO = "集玄番号を入力してください(S032)";
            ERR_ENTRANCE_ID_RANGE = "集玄IDの入力を確認してください(S037) [MCX使用時]2～16";

            // Management unit information defaults. The three call-list errors each state a limit
            // of four entries.
            MANAGEMENTUNIT_INFO_ID = "管親ID";
            MANAGEMENTUNIT_INFO_NO = "管親番号";
            MANAGEMENTUNIT_INFO_NAME = "管親名称";
            MANAGEMENTUNIT_INFO_CALL = "呼出先";
            MANAGEMENTUNIT_INFO_CALL_FORWARDING = "転送時 呼出先";
            MANAGEMENTUNIT_INFO_EMERGENCY = "非常 移報先";
            MANAGEMENTUNIT_INFO_WARNING_NO = "管親番号：1-6桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、Å、Æ、Ø ） A-Z Capitals only";
            MANAGEMENTUNIT_INFO_WARNING_NAME = "管親名称：0-32桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、@、#、&のみ有効） A-Z Capitals only";
            MANAGEMENTUNIT_INFO_WARNING_ID = "MCXを接続する場合は、ID1の管親を接続できません。";
            ERR_MANAGEMENTUNIT_INFO_CALL = "呼出先の登録可能件数は4件までです。(S018)";
            ERR_MANAGEMENTUNIT_INFO_CALL_FORWARDING = "転送時呼出先の登録可能件数は4件までです。(S019)";
            ERR_MANAGEMENTUNIT_INFO_EMERGENCY = "非常移報先の登録可能件数は4件までです。(S020)";
            ERR_MANAGEMENTUNIT_INFO_UNIQUE_ID = "管親IDが重複しています。(S016)";
            ERR_MANAGEMENTUNIT_INFO_UNIQUE_NO = "管親番号が重複しています。(S017)";
            ERR_INST_GURADSTATIONID = "管親IDを入力してください(S033)";
            ERR_INST_GURADSTATIONNO = "管親番号を入力してください(S034)";
            ERR_GUARD_ID_RANGE = "管親IDの入力を確認してください(S038) [MCX使用時]2～4";

            // Schedule defaults.
            SCHEDULE_TITLE = "管理室親機への転送時間帯を設定してください。";
            SCHEDULE_WARNING_DATETIME = "設定を有効にする場合は通信メニューより日時設定を確認してください。";
            SCHEDULE_TIME1 = "管親呼出時間帯1";
            SCHEDULE_TIME2 = "管親呼出時間帯2";
            SCHEDULE_TIME_START = "開始時間";
            SCHEDULE_TIME_END = "終了時間";
            SCHEDULE_TIME_OFF = "無効";
            SCHEDULE_TIME_ON = "有効";
            ERR_SCHEDULE_TIME1_INPUT_VALUES = "転送時間帯1の時間設定が不足しています。（S028)";
            ERR_SCHEDULE_TIME2_INPUT_VALUES = "転送時間帯2の時間設定が不足しています。（S028)";

            // Network settings defaults. The two restart warnings share wording apart from their
            // subject.
            NETWORK_SITENAME = "サイト名";
            NETWORK_WARNING_RESTART = "(翻訳依頼中)IPアドレスに関する設定を更新してアップロードするとGT-MCXは再起動します。再起動には1分程度かかります。";
            NETWORK_WARNING_RESTART2 = "(翻訳依頼中)画質設定を更新してアップロードするとGT-MCXは再起動します。再起動には1分程度かかります。";
            NETWORK_IPVERSION = "IPバージョン";
            CMB_IPV4 = "IPv4";
            CMB_IPV6 = "IPv6";
            NETWORK_SUBNETMASK = "サブネットマスク(IPｖ4時のみ)";
            NETWORK_DEFAULTGATEWAY = "デフォルトゲートウェイ";
            NETWORK_PRIMARY_DNS = "優先DNSサーバーアドレス";
            NETWORK_SECONDARY_DNS = "代替DNSサーバーアドレス";
            NETWORK_NTP_ADDRESS = "NTPサーバーアドレス";
            // NTP and summer-time defaults, including the on/off and none/+1h combo texts.
            NETWORK_NTP_PORT = "NTPサーバーポート番号";
            NETWORK_NTP_USE = "NTPの利用";
            NETWORK_NTP_USE_ON_CMB = "利用する";
            NETWORK_NTP_USE_OFF_CMB = "利用しない";
            NETWORK_NTP_TIME_ZONE = "タイムゾーン";
            NETWORK_SUMMER_TIME = "サマータイム";
            NETWORK_SUMMER_NONE_CMB = "なし";
            NETWORK_SUMMER_1H_CMB = "+1h";
            // Port, password and image-quality defaults.
            NETWORK_COMMUNICATION_PORT = "棟間通信ポート番号";
            NETWORK_UNLOCKER_PORT = "棟間解錠ポート番号";
            NETWORK_UNLOCKER_PASS = "棟間解錠パスワード";
            NETWORK_WARNING_UNLOCKER = "棟間で解錠を行う場合は、棟間解錠ポート番号及び棟間解錠パスワードを必ず設定して下さい。";
            NETWORK_WARNING_UNLOCKPASS = "棟間解錠パスワード：1-32桁(A-Z、a-z、0-9のみ使用可能)";
            NETWORK_AUDIO_PORT = "棟間音声ポート番号";
            NETWORK_VIDEO_PORT = "棟間映像ポート番号";
            NETWORK_WARNING_SITENAME = "サイト名：0-32桁（0-9、A-Z、ピリオド、カンマ、ハイフン、スラッシュ、半角スペース、@、#、&、欧州特殊文字） A-Z Capitals only";
            NETWORK_WARNING_NTP_DOMAIN = "ドメイン形式：4-253桁(A-Z、a-z、0-9、ハイフン、ピリオドのみ使用可能)";
            NETWORK_IMAGE_QUALITY = "画質";
            NETWORK_IMAGE_QUALITY_HIGTH = "高";
            NETWORK_IMAGE_QUALITY_MEDIUM = "中";
            NETWORK_IMAGE_QUALITY_LOW = "低";

            // Network error defaults. The two address-format messages spell out accepted ranges as
            // text.
            ERR_NETWORK_UNIQUE_PORT = "ポート番号が重複しています。(S021)  (22及び52000は設定不可)";
            ERR_NETWORK_MASKED_IP_ADDRESS = "サブネットマスクエラーです。(S022) IPアドレスまたはサブネットマスクを確認してください。";
            ERR_NETWORK_FORMAT_SERVER_ADDRESS = "デフォルトゲートウェイまたはDNSサーバーのアドレス形式が違います。(S023)  [IPv4]1.0.0.1-223.255.255.254 [IPv6]0::0-FEFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF ";
            ERR_NETWORK_FORMAT_NTP_ADDRESS = "NTPサーバーアドレスを確認してください。(S024)  [IPv4]1.0.0.1-223.255.255.254 [IPv6]0::0-FEFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF:FFFF [ドメイン形式]3-253桁(A-Z、a-z、0-9、ハイフン、ピリオドのみ使用可能)";
            ERR_INST_IPADDRESS = "IPアドレスまたはサーバーアドレスの一部が未入力です。(S035)";
            ERR_BUILDING_INFO_FORMAT_IPADDRESS = "IPアドレスの形式が違います。(S012)  [IPv4]1.0.0.1-223.255.255.254 [IPv6]2000::/3 or FD00::/8";
            ERR_INST_BUILDINGNO = "棟番号を入力してください(S036)";
            ERR_INST_NTP_ADDRESS = "NTP利用時はNTPサーバーアドレスを入力してください(S040)";
            ERR_INST_DNS_ADDRESS = "NTP利用時はDNSサーバーアドレスを入力してください(S041)";
 
            // Compare-and-merge defaults.
            COMPARE_MERGE_OPE = "比較する端末またはファイルを選択して下さい。";
            COMPARE_MERGE_TARGET1 = "比較対象1";
            COMPARE_MERGE_TARGET2 = "比較対象2";
            COMPARE_MERGE_TERMINAL_CBM = "端末";
            COMPARE_MERGE_FILE_CBM = "ファイル選択";
            COMPARE_MERGE_COMPARE_BTN = "比較する";
            COMPARE_MERGE_MENU_SAVE_BTN = "保存";
            COMPARE_MERGE_MENU_FILESELECT_BTN = "比較選択";
            COMPARE_MERGE_LIFT2_WARNING = "リフト設定2のマージを行う前に居住者情報のマージを行って下さい。";
            COMPARE_MERGE_MENU_END_BTN = "終了";
            COMPARE_MERGE_FILE_BTN = "ファイル選択";
            COMPARE_MERGE_HEAD_ITEM = "項目";
            COMPARE_MERGE_HEAD_KEY = "比較キー";
            COMPARE_MERGE_HEAD_VALUE = "設定値";
            COMPARE_MERGE_HEAD_COPY = "コピーする";
            COMPARE_MERGE_HEAD_COPY_TO_LEFT = "左へ";
            COMPARE_MERGE_HEAD_COPY_TO_RIGHT = "右へ";
            COMPARE_MERGE_HEAD_COPY_TO_ALL = "全てコピーする";
            COMPARE_MERGE_WARNING_ALLCOPY = "全てのデータを上書きコピーしてもよろしいですか？";
            COMPARE_MERGE_HEAD_NETWORK_IPVER_MSG = "IPバージョンを変更しました。IPアドレスおよびデフォルトゲートウェイ、各サーバーアドレスを確認してください。";
            COMPARE_MERGE_HEAD_NETWORK_IPADDRESS_MSG = "IPアドレスをコピーしました。同サイト内の他MCXとIPアドレスが重複しないようご注意ください。";
            // A confirmation whose text separates confirming a change from saving it to a file.
            COMPARE_MERGE_FIX_MSG = "変更内容を確定します。よろしいですか？確定してもファイルへの保存はされません。保存する場合は保存操作をしてください。";
            ERR_SAME_FILE = "同一端末及び同一ファイルは選択できません。(O004)";
            // Messages about self building IDs that differ between the two comparison targets.
            COMPARE_MERGE_MSG_SELFID_MERGE = "比較対象ファイルの自棟IDが異なります。どちらのIDに合わせますか？";
            COMPARE_MERGE_MSG_SELFID_MERGE_TO2 = "比較対象ファイルの自棟IDが異なります。比較対象1のデータを比較対象2の自棟IDに合わせますか？";
            COMPARE_MERGE_MSG_SELFID_MERGE_TO1 = "比較対象ファイルの自棟IDが異なります。比較対象2のデータを比較対象1の自棟IDに合わせますか？";
            COMPARE_MERGE_MSG_SELFID_MERGE_NONE = "比較対象ファイルの自棟IDが異なります。合わせこみができないためそのまま比較を行います。";
            COMPARE_MERGE_MSG_SELFID_CHANGED = "自棟IDが変更されています。集玄情報、管親情報の合わせこみを行いますか？";
            // The public-setter properties get their defaults here, like the private ones.
            COMPARE_MERGE_MSG_SAVE = "(旧設定ファイルは保存されません)";
            COMPARE_MERGE_BULK_OPE1 = "下記の項目をすべてコピーします。";
            COMPARE_MERGE_BULK_ITEM = "コピーする項目";
            COMPARE_MERGE_BULK_WARNING = "※自棟IDはコピーされません。";
            LBL_BULK_MERGE = "全設定一括マージ";
            ERR_COMPARE_MERGE_OVERFLOW = "登録可能件数を超えています。不要なデータを削除してください。(S026)";
            BTN_UNDO = "元に戻す";
            BTN_SELFID_COMPARETE_DOWNLOAD = "取得データ";
            BTN_SELFID_COMPARETE_UNITDATA = "設定ファイル";

            // Site configuration change defaults.
            FILE_TERMINAL_ADD_DEL_IPA_OPE = "各MCXの使用有無及び棟種別の設定をしてください。";
            FILE_TERMINAL_ADD_DEL_OPE = "拡張制御機及び管理室親機、集合玄関機の使用状態を設定してください。";
            FILE_TERMINAL_ADD_DEL_MENU_IPA = "棟種別の変更";
            FILE_TERMINAL_ADD_DEL_MENU_DM = "端末の変更";
            FILE_TERMINAL_ADD_DEL_MENU_NAME = "サイト名の変更";
            FILE_TERMINAL_ADD_DEL_MK = "管理室親機";
            FILE_TERMINAL_ADD_DEL_DM = "集合玄関機";
            FILE_TERMINAL_ADD_DEL_NAME = "端末名";
            FILE_TERMINAL_ADD_DEL_IPA_ON_OFF = "ON/OFF";

            // Upload and download defaults, including EXPORT_TITLE, IMPORT_TITLE, EXPORT_MSG and
            // UPDATE_MSG.
            EXPORT_TITLE = "アップロード(PC -> 端末)";
            IMPORT_TITLE = "ダウンロード(PC <- 端末)";
            EXPORT_MSG = "全設定データを選択した端末へ上書きします。よろしいですか？";
            UPDATE_MSG = "端末から取得したデータを設定中のデータに上書きします。よろしいですか？";
            // Progress and selection texts for upload and download over USB or LAN.
            COMU_EXP_PC_UNIT = "PC -> 端末";
            COMU_IMP_UNIT_PC = "PC <- 端末";
            COMU_EXP_TITLE_USB = "アップロード:USB通信中";
            COMU_EXP_TITLE_LAN = "アップロード:LAN通信中";
            COMU_EXP_FILE_SEND = "設定ファイルを送信中です。";
            COMU_EXP_FILE_SETTING = "設定を反映中です。";
            COMU_IMP_TITLE_USB = "ダウンロード:USB通信中";
            COMU_IMP_TITLE_LAN = "ダウンロード:LAN通信中";
            COMU_OTHER_TITLE_LAN = "LAN通信中";
            COMU_IMP_FILE_MAKE = "受信用ファイルを生成中です。";
            COMU_IMP_FILE_RECEIV = "設定ファイルを受信中です。";
            COMU_GET_IPADDRESS = "IPアドレスを更新";
            COMU_EXP_PARTNERS_SELECT = "アップロード(PC -> 端末)：通信先選択";
            COMU_IMP_PARTNERS_SELECT = "ダウンロード(PC <- 端末)：通信先選択";
            COMU_METHOD_SELECT_TITLE = "通信方法";
            COMU_METHOD_SELECT = "通信方法を選択して下さい。";
            COMU_METHOD_USB_RADIO = "USB";
            COMU_METHOD_LAN_RADIO = "LAN";
            COMU_IPA_TITLE = "通信先MCX";
            COMU_IPA_SELECT = "通信先のMCXを選択、またはIPアドレスを入力してください。";
            COMU_TERMINAL_SELECT_TITLE = "端末選択";
            COMU_TERMINAL_SELECT_EXP = "設定を送信する端末を選択して下さい。(複数可能)";
            COMU_TERMINAL_SELECT_IMP = "設定を取得する端末を選択して下さい。(複数可能)";
            COMU_TERMINAL_SELECT_EXP_USB = "設定を送信する端末を選択して下さい。";
            COMU_TERMINAL_SELECT_IMP_USB = "設定を取得する端末を選択して下さい。";
            // LAN result defaults. COMU_LAN_RESULTS_TITLE and COMU_LAN_RESULTS share the same
            // text.
            COMU_LAN_RESULTS_TITLE = "転送結果";
            COMU_LAN_RESULTS = "転送結果";
            COMU_LAN_RESULTS_SUCCESS = "成功";
            COMU_LAN_RESULTS_FAILURE = "失敗";
            COMU_LAN_RESULTS_INTERRUPTED = "中断";
            COMU_LAN_AUTHORIZE = "認証中です";
            IMAGE_USB_CONNECTION = "GT-DMBとUSB接続して下さい";

            // Upload data error default; the same text is assigned again further down.
            ERR_UPLOAD_DATA_RESIDENCE = "設定ファイルのデータに不備があります。居住者情報設定画面でデータを確認してください(E003)";

            // Confirm button and line A/B labels.
            BTN_FIX = "確定する";
            LBL_LINE_A = "Aライン";
            LBL_LINE_B = "Bライン";
            // Date and time dialog defaults.
            COMUSET_DATE_OPE = "日時の取得・設定先のIPアドレス、認証コードを入力してください。";
            COMUSET_DATE_SETTING = "MCXへ日時を設定しています。";
            COMUSET_DATE_GETTING = "設定されている日時を取得しています。";
            COMUSET_DATE_UNITCODE = "認証コード";
            COMUSET_DATE_USERCODE_CONTRACTOR = "(施工者PINコード)";
            COMUSET_DATE_USERCODE_MANAGER = "(管理人PINコード)";
            COMUSET_DATE_INOUT_OPE = "日時を手動設定する場合は入力してください。";
            COMUSET_DATE_INOUT_LBL = "取得・設定日時";
            COMUSET_DATE_INOUT_GET_BTN = "日時取得";
            COMUSET_DATE_INOUT_SET_BTN = "日時設定";
            COMUSET_DATE_INOUT_SYNC_BTN = "PC同期";
            COMUSET_DATE_INOUT_SYNC_NTP_BTN = "NTP同期";
            COMUSET_DATE_MSG_SET = "日時設定が完了しました。";
            COMUSET_DATE_MSG_GET = "設定日時の取得が完了しました。";

            // Station search defaults.
            COMU_SEARCH_TERMINAL_TITLE = "端末検索";
            COMU_SEARCH_TERMINAL_IPVER = "IPバージョンを選択して下さい。";
            COMU_SEARCH_BTN = "検索";
            COMU_SEARCH_TERMINAL_SEARCHING = "端末を検索しています。";
            COMU_SEARCH_TERMINAL_RESULTS_TITLE = "端末検索結果";
            COMU_SEARCH_TERMINAL_RESULTS_MACADD = "MACアドレス";
            COMU_SEARCH_TERMINAL_RESULTS_FIRMVER = "ファームウェアバージョン";
            COMU_SEARCH_TERMINAL_RESULTS_TERMINAL = "接続端末";
            COMU_SEARCH_TERMINAL_RESULTS_OFF = "なし";
            COMU_SEARCH_TERMINAL_RESULTS_ON = "あり";

            // Firmware update defaults.
            COMU_FIRMVERUP_OPE = "バージョンアップを行うMCXのIPアドレスを入力してください。";
            COMU_FIRMVERUP_WARNING = "(翻訳依頼中)ファームウェア更新が完了するとGT-MCXは再起動します。再起動には1分程度かかります。";
            COMU_FIRMVER_UPDATING = "ファームウェアをバージョンアップしています。";

            // Log retrieval defaults.
            COMU_GETLOG_OPE = "ログを取得するMCXのIPアドレスを入力してください。";
            COMU_GETLOG_GETTING = "ログを取得しています。";

            // Shared status and PIN prompt defaults.
            COMU_CONNECTING = "通信中";
            LBL_FRIMWARE = "ファームウェア";
            UNITCODE_TITLE = "管理人PINコードを入力してください。";
            UNITCODE_CONTRACTOR_TITLE = "施工者PINコードを入力してください。";

            UNITCODE_TITLE_LAN = "MCXの管理人PINコードを入力してください。";
            UNITCODE_CONTRACTOR_TITLE_LAN = "MCXの施工者PINコードを入力してください。";
            // Messages about building IDs on download. DL_GUARDINFO_CHECK_OFF carries one {0}
            // placeholder.
            COMU_MSG_SELFID_DIFFERENT = "自棟IDが異なります。取得したデータを設定ツールへ反映しますか？";
            COMU_MSG_SELFID_COMPARETE = "どちらの自棟IDに対して合わせこみを行いますか？";
            COMU_MSG_SELFID_NOT_COMPARETE = "棟IDの合わせこみを行えません。取得データをそのまま反映します";
            DL_GUARDINFO_CHECK_OFF = "MCX{0}の管親情報について、住居棟(棟ID:1‐24)の転送先設定を削除しました。転送先の設定は集中棟のみ可能です。";
            DL_DIFF_SELFID = "ダウンロードした端末と本ツールで自棟IDの設定が異なっています。設定をアップロードするか端末で設定を変更して自棟IDを正しく設定してください。";

            // Error defaults with codes. The two user code errors differ only in the required
            // leading character.
            ERR_COMU_INPUT_USERCODE = "コード入力エラーです。(E001)　[入力値]先頭*、数字4桁";
            ERR_COMU_INPUT_USERCODE_MANAGER = "コード入力エラーです。(E001)　[入力値]先頭#、数字4桁";
            FILEREADERR_MSG = "ファイルオープンエラーです(F001)";
            ERR_ACCESSCODE_FIGURE = "桁数が違います。(S004)[PINコード]選択した桁数で入力してください。[NFCタグ ID]8桁、14桁、16桁、20桁のみ有効です。";
            ERR_SCHEDULE_TIME1_INPUT_VALUES = "転送時間帯1の時間設定が不足しています。（S028)";
            ERR_SCHEDULE_TIME2_INPUT_VALUES = "転送時間帯2の時間設定が不足しています。（S028)";

            // USB error defaults. The picture-size text states its limits as text only.
            ERR_USB_PICTURE_SIZE = "画像サイズを確認してください(F008)[解像度：320x240のみ、サイズ：50KB以下]";
            ERR_ACCESSCODE_FIGURE = "桁数が違います。(S004)[PINコード]選択した桁数で入力してください。[NFCタグ ID]8桁、14桁、16桁、20桁のみ有効です。";
            ERR_USB_TIMEOUT = "端末からのデータを受信できません。タイムアウトしました。(U003)";
            ERR_USB_CONNECTION_TERMINAL = "接続している端末が違います。(U004)";
            ERR_USB_RETRY_OVER = "データの再送可能回数を超えました(U005)";
            ERR_USB_REGISTRATION_DATA = "データが不正です。(U006)";
            ERR_USB_SEND_PICTURE = "画像転送エラー(U008)";
            ERR_USB_DISCONNECTION = "USBケーブルの接続状態やCOMポートの設定を確認してください。(U009)";
            ERR_USB_PLURAL_UNIT = "複数のGT機器がUSB接続されています(U011)。通信対象となる1台のみ接続して下さい。";
            ERR_UPLOAD_DATA_RESIDENCE = "設定ファイルのデータに不備があります。居住者情報設定画面でデータを確認してください(E003)";
            // LAN error defaults.
            ERR_LAN_LINE_INUSE = "幹線使用中のためデータを転送できません(L003)";
            ERR_LAN_DISCONNECTION = "LANの接続状態、指定アドレスを確認してください(L004)";
            ERR_LAN_FILE_TRANSFER = "設定ファイルの転送に失敗しました。(L005)";
            ERR_LAN_TIMEOUT = "通信の応答がありません(L006)";
            ERR_LAN_SETTING_REFLECTION = "設定の反映に失敗しました(L007)";
            ERR_LAN_FILE_MAKING = "受信用ファイルの作成に失敗しました(L008)";
            ERR_LAN_FIRM_VERUP = "ファームウェアのバージョンアップ用ファイルが不正です(L009)";
            ERR_LAN_SYSTEM = "通信先のシステム異常によりデータの転送が行えません(L011)";
            ERR_LAN_NTP_CANNOT_CONNECT = "NTPサーバーへの接続ができません。NTPサーバーアドレスを確認してください。(L012)";

            // Station selection and configuration error defaults.
            ERR_TERMINAL_NUMBER = "1台以上の機器を選択して下さい。(S039)";
            ERR_TERMINAL_ADD_DEL = "端末の追加および削除ができません。(S027)";
            ERR_LAN_BUILD_ID = "棟IDが違います(L013)サイト名、棟ID、IPアドレス等を確認してください。";
            #endregion

            // Time zone names in ascending offset order. Each begins with UTC followed by a signed
            // hh:mm offset, except the 00:00 entries, which have a space where the sign would be.
            NETWORK_NTP_TIME_ZONE_1 = "UTC-12:00 ｴﾆｳｪﾄｸ";
            NETWORK_NTP_TIME_ZONE_2 = "UTC-11:00 ﾐｯﾄﾞｳｪｰ島";
            NETWORK_NTP_TIME_ZONE_3 = "UTC-11:00 ｱﾒﾘｶ領ｻﾓｱ";
            NETWORK_NTP_TIME_ZONE_4 = "UTC-10:00 ﾊﾜｲ";
            NETWORK_NTP_TIME_ZONE_5 = "UTC-10:00 ｱﾗｽｶ(ｴｲﾀﾞｯｸ)";
            NETWORK_NTP_TIME_ZONE_6 = "UTC-09:00 ｱﾗｽｶ";
            NETWORK_NTP_TIME_ZONE_7 = "UTC-08:00 太平洋標準時(米国)、ﾃｨﾌｧﾅ";
            NETWORK_NTP_TIME_ZONE_8 = "UTC-08:00 太平洋標準時(ｶﾅﾀﾞ)";
            NETWORK_NTP_TIME_ZONE_9 = "UTC-07:00 ｱﾘｿﾞﾅ";
            NETWORK_NTP_TIME_ZONE_10 = "UTC-07:00 山地標準時(米国、ｶﾅﾀﾞ)";
            NETWORK_NTP_TIME_ZONE_11 = "UTC-06:00 ｻｽｶﾁｭﾜﾝ";
            NETWORK_NTP_TIME_ZONE_12 = "UTC-06:00 ﾒｷｼｺｼﾃｨ";
            NETWORK_NTP_TIME_ZONE_13 = "UTC-06:00 中央ｱﾒﾘｶ";
            NETWORK_NTP_TIME_ZONE_14 = "UTC-06:00 中部標準時(米国、ｶﾅﾀﾞ)";
            NETWORK_NTP_TIME_ZONE_15 = "UTC-05:00 ｲﾝﾃﾞｨｱﾅ東部";
            NETWORK_NTP_TIME_ZONE_16 = "UTC-05:00 ﾎﾞｺﾞﾀ";
            NETWORK_NTP_TIME_ZONE_17 = "UTC-05:00 ﾘﾏ";
            NETWORK_NTP_TIME_ZONE_18 = "UTC-05:00 ｷﾄ";
            NETWORK_NTP_TIME_ZONE_19 = "UTC-05:00 東部標準時(米国、ｶﾅﾀﾞ)";
            NETWORK_NTP_TIME_ZONE_20 = "UTC-04:30 ｶﾗｶｽ";
            NETWORK_NTP_TIME_ZONE_21 = "UTC-04:00 ﾗﾊﾟｽ";
            NETWORK_NTP_TIME_ZONE_22 = "UTC-04:00 ｻﾝﾃｨｱｺﾞ";
            NETWORK_NTP_TIME_ZONE_23 = "UTC-04:00 大西洋標準時(ｶﾅﾀﾞ)";
            NETWORK_NTP_TIME_ZONE_24 = "UTC-04:00 ｼﾞｮｰｼﾞﾀｳﾝ";
            NETWORK_NTP_TIME_ZONE_25 = "UTC-03:30 ﾆｭｰﾌｧﾝﾄﾞﾗﾝﾄﾞ";
            NETWORK_NTP_TIME_ZONE_26 = "UTC-03:00 ｸﾞﾘｰﾝﾗﾝﾄﾞ";
            NETWORK_NTP_TIME_ZONE_27 = "UTC-03:00 ﾌﾞｴﾉｽｱｲﾚｽ";
            NETWORK_NTP_TIME_ZONE_28 = "UTC-03:00 ﾌﾞﾗｼﾞﾘｱ";
            NETWORK_NTP_TIME_ZONE_29 = "UTC-02:00 中央大西洋";
            NETWORK_NTP_TIME_ZONE_30 = "UTC-01:00 ｱｿﾞﾚｽ諸島";
            NETWORK_NTP_TIME_ZONE_31 = "UTC-01:00 ｶﾞｰﾎﾞﾍﾞﾙﾃﾞ諸島";
            // The four 00:00 entries sit between the last negative offset and the first positive
            // one.
            NETWORK_NTP_TIME_ZONE_32 = "UTC 00:00 ｶｻﾌﾞﾗﾝｶ";
            NETWORK_NTP_TIME_ZONE_33 = "UTC 00:00 ﾓﾝﾛﾋﾞｱ";
            NETWORK_NTP_TIME_ZONE_34 = "UTC 00:00 協定世界時";
            NETWORK_NTP_TIME_ZONE_35 = "UTC 00:00 ﾀﾞﾌﾞﾘﾝ、ｴｼﾞﾝﾊﾞﾗ、ﾘｽﾎﾞﾝ、ﾛﾝﾄﾞﾝ";
            NETWORK_NTP_TIME_ZONE_36 = "UTC+01:00 ｱﾑｽﾃﾙﾀﾞﾑ、ﾍﾞﾙﾘﾝ、ﾍﾞﾙﾝ、ﾛｰﾏ、ｽﾄｯｸﾎﾙﾑ";
            NETWORK_NTP_TIME_ZONE_37 = "UTC+01:00 ｻﾗｴﾎﾞ、ｽｺﾋﾟｴ、ﾜﾙｼｬﾜ、ｻﾞｸﾞﾚﾌﾞ、ﾍﾞｵｸﾞﾗｰﾄﾞ、ﾌﾞﾗﾃｨｽﾗｳﾞｧ、ﾌﾞﾀﾞﾍﾟｽﾄ、ﾘｭﾌﾞﾘｬﾅ、ﾌﾟﾗﾊ";
            NETWORK_NTP_TIME_ZONE_38 = "UTC+01:00 ﾌﾞﾘｭｯｾﾙ、ﾏﾄﾞﾘｰﾄﾞ、ｺﾍﾟﾝﾊｰｹﾞﾝ、ﾊﾟﾘ";
            NETWORK_NTP_TIME_ZONE_39 = "UTC+01:00 西中央ｱﾌﾘｶ";
            NETWORK_NTP_TIME_ZONE_40 = "UTC+02:00 ｿﾌｨｱ、ﾋﾞﾘﾆｭｽ";
            NETWORK_NTP_TIME_ZONE_41 = "UTC+02:00 ｱﾃﾈ、ｲｽﾀﾝﾌﾞｰﾙ";
            NETWORK_NTP_TIME_ZONE_42 = "UTC+02:00 ｴﾙｻﾚﾑ";
            NETWORK_NTP_TIME_ZONE_43 = "UTC+02:00 ｶｲﾛ";
            NETWORK_NTP_TIME_ZONE_44 = "UTC+02:00 ﾊﾗｰﾚ、ﾌﾟﾚﾄﾘｱ";
            NETWORK_NTP_TIME_ZONE_45 = "UTC+02:00 ﾌﾞｶﾚｽﾄ";
            NETWORK_NTP_TIME_ZONE_46 = "UTC+02:00 ﾍﾙｼﾝｷ、ﾘｶﾞ、ﾀﾘﾝ";
            NETWORK_NTP_TIME_ZONE_47 = "UTC+03:00 ﾐﾝｽｸ";
            NETWORK_NTP_TIME_ZONE_48 = "UTC+03:00 ｸｳｪｰﾄ、ﾘﾔﾄﾞ";
            NETWORK_NTP_TIME_ZONE_49 = "UTC+03:00 ﾅｲﾛﾋﾞ";
            NETWORK_NTP_TIME_ZONE_50 = "UTC+03:00 ﾊﾞｸﾀﾞｯﾄ";
            NETWORK_NTP_TIME_ZONE_51 = "UTC+03:00 ｻﾝｸﾄﾍﾟﾃﾙﾌﾞﾙｸﾞ";
            NETWORK_NTP_TIME_ZONE_52 = "UTC+03:30 ﾃﾍﾗﾝ";
            NETWORK_NTP_TIME_ZONE_53 = "UTC+04:00 ﾓｽｸﾜ、ﾎﾞﾙｺﾞｸﾞﾗｰﾄﾞ";
            NETWORK_NTP_TIME_ZONE_54 = "UTC+04:00 ｱﾌﾞﾀﾞﾋﾞ、ﾏｽｶｯﾄ";
            NETWORK_NTP_TIME_ZONE_55 = "UTC+04:00 ﾊﾞｸﾞ、ﾄﾋﾞﾘｼ";
            NETWORK_NTP_TIME_ZONE_56 = "UTC+04:00 ｴﾚﾊﾞﾝ";
            NETWORK_NTP_TIME_ZONE_57 = "UTC+04:30 ｶﾌﾞｰﾙ";
            NETWORK_NTP_TIME_ZONE_58 = "UTC+05:00 ｲｽﾗﾏﾊﾞｰﾄﾞ、ｶﾗﾁ";
            NETWORK_NTP_TIME_ZONE_59 = "UTC+05:00 ﾀｼｹﾝﾄ";
            // Half-hour and quarter-hour offsets, such as +05:30 and +05:45, are placed in order
            // between the whole-hour entries.
            NETWORK_NTP_TIME_ZONE_60 = "UTC+05:30 ｶﾙｶｯﾀ、ﾁｪﾝﾅｲ、ﾑﾝﾊﾞｲ、ﾆｭｰﾃﾞﾘｰ";
            NETWORK_NTP_TIME_ZONE_61 = "UTC+05:30 ｽﾘｼﾞｬﾔﾜﾙﾀﾞﾅﾌﾟﾗｺｯﾃ";
            NETWORK_NTP_TIME_ZONE_62 = "UTC+05:45 ｶﾄﾏﾝｽﾞ";
            NETWORK_NTP_TIME_ZONE_63 = "UTC+06:00 ｴｶﾃﾘﾝﾌﾞﾙｸ";
            NETWORK_NTP_TIME_ZONE_64 = "UTC+06:00 ｱﾙﾏﾃｨ、ｱｽﾀﾅ";
            NETWORK_NTP_TIME_ZONE_65 = "UTC+06:00 ﾀﾞｯｶ";
            NETWORK_NTP_TIME_ZONE_66 = "UTC+06:30 ﾔﾝｺﾞﾝ(ﾗﾝｸﾞｰﾝ)";
            NETWORK_NTP_TIME_ZONE_67 = "UTC+07:00 ﾉﾎﾞｼﾋﾞﾙｽｸ";
            NETWORK_NTP_TIME_ZONE_68 = "UTC+07:00 ﾊﾞﾝｺｸ、ﾊﾉｲ";
            NETWORK_NTP_TIME_ZONE_69 = "UTC+07:00 ｼﾞｬｶﾙﾀ";
            NETWORK_NTP_TIME_ZONE_70 = "UTC+08:00 ｸﾗｽﾉﾔﾙｽｸ";
            NETWORK_NTP_TIME_ZONE_71 = "UTC+08:00 ｳﾗﾝﾊﾞｰﾄﾙ";
            NETWORK_NTP_TIME_ZONE_72 = "UTC+08:00 ｸｱﾗﾙﾝﾌﾟｰﾙ、ｼﾝｶﾞﾎﾟｰﾙ";
            NETWORK_NTP_TIME_ZONE_73 = "UTC+08:00 ﾊﾟｰｽ";
            NETWORK_NTP_TIME_ZONE_74 = "UTC+08:00 台北";
            NETWORK_NTP_TIME_ZONE_75 = "UTC+08:00 北京、重慶、香港、ｳﾙﾑﾁ";
            NETWORK_NTP_TIME_ZONE_76 = "UTC+09:00 ｲﾙｸｰﾂｸ";
            NETWORK_NTP_TIME_ZONE_77 = "UTC+09:00 ｿｳﾙ";
            NETWORK_NTP_TIME_ZONE_78 = "UTC+09:00 大阪、札幌、東京";
            NETWORK_NTP_TIME_ZONE_79 = "UTC+09:30 ｱﾃﾞﾚｰﾄﾞ";
            NETWORK_NTP_TIME_ZONE_80 = "UTC+09:30 ﾀﾞｰｳｨﾝ";
            NETWORK_NTP_TIME_ZONE_81 = "UTC+10:00 ﾔｸｰﾂｸ";
            NETWORK_NTP_TIME_ZONE_82 = "UTC+10:00 ｷｬﾝﾍﾞﾗ、ﾒﾙﾎﾞﾙﾝ";
            NETWORK_NTP_TIME_ZONE_83 = "UTC+10:00 ｼﾄﾞﾆｰ";
            NETWORK_NTP_TIME_ZONE_84 = "UTC+10:00 ｸﾞｱﾑ";
            NETWORK_NTP_TIME_ZONE_85 = "UTC+10:00 ﾎﾟｰﾄﾓﾚｽﾋﾞｰ";
            NETWORK_NTP_TIME_ZONE_86 = "UTC+10:00 ﾌﾞﾘｽﾍﾞﾝ";
            NETWORK_NTP_TIME_ZONE_87 = "UTC+10:00 ﾎﾊﾞｰﾄ";
            NETWORK_NTP_TIME_ZONE_88 = "UTC+11:00 ｳﾗｼﾞｵｽﾄｸ";
            NETWORK_NTP_TIME_ZONE_89 = "UTC+11:00 ｿﾛﾓﾝ諸島";
            NETWORK_NTP_TIME_ZONE_90 = "UTC+11:00 ﾆｭｰｶﾚﾄﾞﾆｱ";
            NETWORK_NTP_TIME_ZONE_91 = "UTC+12:00 ﾏｶﾞﾀﾞﾝ";
            NETWORK_NTP_TIME_ZONE_92 = "UTC+12:00 ｵｰｸﾗﾝﾄﾞ、ｳｪﾘﾝﾄﾝ";
            NETWORK_NTP_TIME_ZONE_93 = "UTC+12:00 ﾌｨｼﾞｰ";
            NETWORK_NTP_TIME_ZONE_94 = "UTC+12:00 ｶﾑﾁｬｯｶ";
            NETWORK_NTP_TIME_ZONE_95 = "UTC+12:00 ﾏｰｼｬﾙ諸島、ｸｴｼﾞｪﾘﾝ";
            NETWORK_NTP_TIME_ZONE_96 = "UTC+13:00 ﾄﾝｶﾞ(ﾇｸｱﾛﾌｧ)、ｷﾘﾊﾞｽ(ﾌｪﾆｯｸｽ諸島)";
            NETWORK_NTP_TIME_ZONE_97 = "UTC+13:00 ｻﾓｱ";
            NETWORK_NTP_TIME_ZONE_98 = "UTC+13:00 ﾄｹﾗｳ";
            // The last entry, UTC+14:00, closes the list. Adding a zone takes a new numbered
            // property and a new assignment here.
            NETWORK_NTP_TIME_ZONE_99 = "UTC+14:00 ｷﾘﾊﾞｽ(ﾗｲﾝ諸島)";
            #endregion


        }
        /// <summary>
        /// 言語ファイルを読み込み、領域を初期化します。
        /// 言語ファイルは[xx] = <xx> に変換され格納されます。
        /// </summary>
        public void LoadLangFile(Lang lang)
        {
            // Empty only until the switch below, which assigns a name in every branch, including
            // default.
            string langFileName = "";
            // The next line replaces the system default encoding with UTF-8, so language files are
            // decoded as UTF-8. This StreamReader constructor still detects a byte order mark at
            // the start of the file.
            System.Text.Encoding langEncode = System.Text.Encoding.Default;
            langEncode = System.Text.Encoding.UTF8;

            // Maps each language to a fixed file name in the men folder under Program.AppPath. A
            // Lang value with no case here falls to the English file.
            switch (lang)
            {
                case Lang.English:
                    langFileName = "ngt_english.men"; break;
                case Lang.French:
                    langFileName = "ngt_french.men"; break;
                case Lang.German:
                    langFileName = "ngt_german.men"; break;
                case Lang.Spanish:
                    langFileName = "ngt_spanish.men"; break;
                case Lang.Dutch:
                    langFileName = "ngt_dutch.men"; break;
                case Lang.Italian:
                    langFileName = "ngt_italian.men"; break;
                case Lang.Norwegian:
                    langFileName = "ngt_norwegian.men"; break;
                case Lang.Finnish:
                    langFileName = "ngt_finnish.men"; break;
                case Lang.Turkish:
                    langFileName = "ngt_turkish.men"; break;
                // Japanese has its own file here, so a loaded Japanese file can replace the mostly
                // Japanese defaults key by key.
                case Lang.Japanese:
                    langFileName = "ngt_japanese.men"; break;
                // The fallback is the English file, so every Lang value names some file. The open
                // can still fail if that file is absent.
                default:
                    langFileName = "ngt_english.men"; break;
            }

            // The open and the whole read are inside this try, and the catch passes failures on. A
            // missing folder or file therefore surfaces to the caller, and nothing falls back to
            // another file.
            try
            {
                // 存在すれば、データを読み込ませ領域を更新し当オブジェクトの実体へ反映させる
                using (StreamReader sr = new StreamReader(Path.Combine(Program.AppPath, "men", langFileName), langEncode))
                {
                    // リフレクションを使用し、処理を簡素化させましょう

                    // クラス名+有無情報を全て取得
                    PropertyInfo[] info = typeof(LangFile).GetProperties();
                    // One pass per line, and each line is split at every colon. Empty lines and
                    // lines whose first piece names no property change nothing. If a key appears
                    // twice, the later line wins, because each match overwrites the property. Keys
                    // absent from this file keep their previous values, whether those came from
                    // Initialize or from an earlier load.
                    while (sr.EndOfStream == false)
                    {
                        // aaa:dddd みたいな形式で、ファイルから読み込んで分割する
                        string[] vals = sr.ReadLine().Split(':');

                        // for ループで全検索
                        foreach (var item in info)
                        {
                            // ファイルで読み込んだ項目名を情報配列から検索し、
                            if (item.Name.CompareTo(vals[0]) == 0)
                            {
                                // 該当した情報配列のアドレスに値を代入させる
                                // [項目名]のみを取り除き連結させる
                                string set = "";

                                // Rebuilds the value from the second piece onward and puts back
                                // the colons the split removed. For the line MSG_TITLE:Note: see
                                // help, the pieces are MSG_TITLE, Note and " see help", so the
                                // value becomes "Note: see help". For a line holding only a key,
                                // the loop never runs and the property becomes the empty string.
                                for (int i = 1; i < vals.Length; i++)
                                {
                                    // Pieces are appended as they are, so a space after a colon
                                    // stays in the value; KEY: x stores " x".
                                    set += vals[i];
                                    // Adds a colon only between pieces, never after the last one.
                                    // For KEY:a: the pieces are KEY, a and an empty string, which
                                    // gives "a", then "a:", then "a:" plus the empty piece, so the
                                    // value keeps its trailing colon.
                                    if (i + 1 < vals.Length)
                                    {
                                        set += ":";
                                    }
                                }

                                // PropertyInfo.SetValue also reaches the private setters. The
                                // value is always a string, so a key naming NowLang or IsLoaded,
                                // which are not string properties, makes SetValue throw. That ends
                                // the load through the catch below, after earlier lines have
                                // already been applied.
                                item.SetValue(this, set, null);
                                // Each property name occurs once in the list, so once a match is
                                // found the rest of the list cannot match this line.
                                break;
                            }
                        }
                    }
                    // 選択された言語を更新
                    this.NowLang = lang;

                    // 初期化し終えたので起動状態を更新
                    sr.Close();
                    // Reached only after the last line is read. An exception partway through skips
                    // this and the NowLang update, yet properties assigned from earlier lines keep
                    // their new values.
                    this.IsLoaded = true;
                }
            }
            catch (Exception e)
            {
                // Rethrows the caught exception object, so callers see open and read failures
                // directly. NowLang and IsLoaded keep the values they had before this call.
                throw e;
            }
        }

        /// <summary>
        /// 現在のOSで使用されている言語IDから
        /// ソフトウェアが対応しているIDを返します。
        /// </summary>
        /// <returns></returns>
        public Lang GetCurrentLanguage()
        {
            // English is both the starting value and the default branch, so any culture outside
            // the listed codes yields English.
            Lang result = Lang.English;

            // Reads the calling thread's CurrentCulture, which on Windows follows the regional
            // format setting rather than the display language held in CurrentUICulture. If code
            // has set the thread's culture, that culture decides the result.
            System.Globalization.CultureInfo cInfo = System.Threading.Thread.CurrentThread.CurrentCulture;

            // Only the two-letter language part decides, so regional variants collapse. For
            // example, fr-CA and fr-FR both give French, while pt-BR gives pt, which has no case
            // and yields English.
            switch (cInfo.TwoLetterISOLanguageName)
            {
                case "en":
                    result = Lang.English;break;
                case "fr":
                    result = Lang.French; break;
                case "de":
                    result = Lang.German; break;
                case "es":
                    result = Lang.Spanish; break;
                case "nl":
                    result = Lang.Dutch; break;
                case "it":
                    result = Lang.Italian; break;
                case "no":
                    result = Lang.Norwegian; break;
                case "fi":
                    result = Lang.Finnish; break;
                case "tr":
                    result = Lang.Turkish; break;
                case "ja":
                    result = Lang.Japanese; break;
                default:
                    result = Lang.English; break;            
            }

            // Only reports a language and loads nothing; passing the result to LoadLangFile loads
            // the matching file.
            return result;

        }

        /// <summary>
        /// Reads the given language's file and returns the value stored under the GREETING_INI_TEXT
        /// key, or an empty string when no line has that key. It reads the file again on every call
        /// and changes no property, including NowLang and IsLoaded, so it behaves the same whether
        /// or not LoadLangFile has run.
        /// </summary>
        public string GetGreetingMsg(Lang lang)
        {
            string langFileName = "";
            // This is the same UTF-8 encoding that LoadLangFile ends up using.
            System.Text.Encoding langEncode = System.Text.Encoding.UTF8;

            // Stays empty when no line carries the key, so a file without a greeting entry yields
            // the empty string rather than null.
            string ret = string.Empty;

            // Uses the same file names as LoadLangFile for the languages listed; any other value
            // reads the English file.
            switch (lang)
            {
                case Lang.English:
                    langFileName = "ngt_english.men"; break;
                case Lang.French:
                    langFileName = "ngt_french.men"; break;
                case Lang.German:
                    langFileName = "ngt_german.men"; break;
                case Lang.Spanish:
                    langFileName = "ngt_spanish.men"; break;
                case Lang.Dutch:
                    langFileName = "ngt_dutch.men"; break;
                case Lang.Italian:
                    langFileName = "ngt_italian.men"; break;
                case Lang.Norwegian:
                    langFileName = "ngt_norwegian.men"; break;
                case Lang.Finnish:
                    langFileName = "ngt_finnish.men"; break;
                case Lang.Turkish:
                    langFileName = "ngt_turkish.men"; break;
                default:
                    langFileName = "ngt_english.men"; break;
            }

            // The open and the read are inside this try, whose catch passes failures on to the
            // caller.
            try
            {
                // 存在すれば、データを読み込ませ領域を更新し当オブジェクトの実体へ反映させる
                using (StreamReader sr = new StreamReader(Path.Combine(Program.AppPath, "men", langFileName), langEncode))
                {
                    // Stops at the first matching line, so only the first occurrence of the key
                    // counts here.
                    while (sr.EndOfStream == false)
                    {
                        // The pieces are not rejoined. For the line GREETING_INI_TEXT:Hello:
                        // welcome, the result is Hello, the text between the first and second
                        // colon.
                        string[] vals = sr.ReadLine().Split(':');
                        // Equals performs an ordinal, case-sensitive comparison, so a key with
                        // extra spaces or different letter case does not match.
                        if (vals[0].Equals(GREETING_INI_TEXT))
                        {
                            // Takes only the second piece. A value written with a leading space
                            // after the colon keeps that space.
                            ret = vals[1];
                            break;
                        }

                    }

                    // Closes the reader before the using block disposes it again; disposing a
                    // StreamReader a second time is harmless.
                    sr.Close();
                }

            }
            catch (Exception e)
            {
                // Rethrows, so a missing file reaches the caller instead of producing an empty
                // greeting.
                throw e;
            }

            // Returns either the text after the key or the empty string set at the start.
            return ret;
        }

        /// <summary>
        /// A static field, not a property, so LoadLangFile's reflection over properties never
        /// treats this key as a text to fill. Lines with this key are skipped there and read only
        /// by GetGreetingMsg.
        /// </summary>
        public static readonly string GREETING_INI_TEXT = "GREETING_INI_TEXT";
    }
}
