/*
 * Keeps one site's terminal configuration in memory and moves it to and from the site.xml file in
 * that site's folder. A SINGLE site is kept in a SingleSite store: one MCX flag, one BCXB flag,
 * four MKB flags and sixteen DMB flags. A MULTIPUL site is kept in a MultiSite store of 32
 * McxConfig entries, each with three MKB flags and fifteen DMB flags. SetSitePathAndName must run
 * before SetSiteDataForXml reads the file, and SetSiteSystem chooses the mode before
 * SetNewSiteConfig fills the matching store. The single-site getters and the mcxId getters each
 * read their own store, which must already exist. GetSiteDataList separately scans the SiteData
 * folder for each site's folder and name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace GTSystemSettingTool.Common
{
    /// <summary>サイトの構成情報をもつクラスです</summary>
    public class SiteConfig
    {
        #region GT I/F用定数
        /// <summary>
        /// These are the texts written into each flag element of site.xml. stringParseToBool reads
        /// them back, 1 as true and 0 as false.
        /// </summary>
        private const string TERMINAL_USE = "1";    //利用
        private const string TERMINAL_NOT_USE = "0";    //未利用
        /// <summary>
        /// These are the per-MCX counts in MULTIPUL mode and fix the length of every McxConfig's
        /// MKB and DMB arrays. Their XML elements are numbered from 2, so they run MKB2 to MKB4 and
        /// DMB2 to DMB16.
        /// </summary>
        private const int MKB_MAXIMUM_MULTIPUL_BCXB = 3;
        private const int DMB_MAXIMUM_MULTIPUL_BCXB = 15;
        /// <summary>
        /// This is the number of McxConfig slots a default MultiSite holds, so the file holds MCX1
        /// to MCX32.
        /// </summary>
        private const int MCX_MAXIMUM_MULTIPUL = 32;
        /// <summary>
        /// These are the single-site counts. Their elements are numbered from 1, MKB1 to MKB4 and
        /// DMB1 to DMB16, so each is one more than its multi-site count.
        /// </summary>
        private const int MKB_MAXIMUM_SINGLE_BCXB = 4;
        private const int DMB_MAXIMUM_SINGLE_BCXB = 16;
        /// <summary>
        /// These are the element names. The loops append a 1-based index in single mode and a
        /// 2-based index in multi mode, so multi-mode index 0 gives MKB2.
        /// </summary>
        private const string TERMINAL_NAME_MCX = "MCX";
        private const string TERMINAL_NAME_BCXB = "BCXB";
        private const string TERMINAL_NAME_MKB = "MKB";
        private const string TERMINAL_NAME_DMB = "DMB";
        #endregion

        /// <summary>
        /// データのセットの状態
        /// </summary>
        public bool isLoaded { get; private set; }

        /// <summary>
        /// サイトのフォルダパス(C:\～\～\～\siteXX)
        /// </summary>
        public String SiteFolder { get; private set; }

        /// <summary>
        /// サイト名
        /// </summary>
        public String SiteName { get; private set; }

        /// <summary>
        /// サイトの構成情報(single or multipul)
        /// </summary>
        public eSiteSystem SiteSystem { get; private set; }

        /// <summary>
        /// Only SetSiteDataForXml and SetNewSiteConfig build these stores. Neither method clears
        /// the store of the other mode, and both stay null until one of them runs.
        /// </summary>
        private SingleSite SingleSiteConfig { get; set; }   //シングルサイト用環境データ
        private MultiSite MultiSiteConfig { get; set; }     //マルチプル(マルチ)サイト用環境データ

        /// <summary>SiteConfigクラスの初期化</summary>
        public SiteConfig()
        {
            // The object starts unloaded in SINGLE mode with no store, so any getter called before
            // loading or setup meets a null store.
            isLoaded = false;
            SiteFolder = string.Empty;
            SiteName = string.Empty;
            SiteSystem = eSiteSystem.SINGLE;
            SingleSiteConfig = null;
            MultiSiteConfig = null;
        }


        /// <summary>サイトデータを設定します</summary>
        /// <param name="siteList">サイトリストを登録する場所</param>
        public bool GetSiteDataList(List<SiteData> siteList)
        {
            // Each subfolder of the SiteData folder under the application data path counts as one
            // site. If the folder is missing, it is created, the list stays empty and the method
            // returns true.
            String SITE_DATA_PATH = LangFile.APP_DATA_PATH + "SiteData";
            // Stays true only if every subfolder yields a name. A failing folder is logged and
            // skipped, so a false result can come with a partly filled list.
            bool isComp = true;
            try
            {
                if (!Directory.Exists(SITE_DATA_PATH))
                {
                    Directory.CreateDirectory(SITE_DATA_PATH);
                }
                else
                {
                    String[] files = System.IO.Directory.GetDirectories(SITE_DATA_PATH, "*");

                    foreach (String pass in files)
                    {
                        String fpath = Path.Combine(pass, "site.xml");
                        // A subfolder without site.xml adds no entry and makes the result false.
                        if (!File.Exists(fpath))
                        {
                            Log.Write(" File Open Errer [Site configuration file not found] ");
                            isComp = false;
                            continue;
                        }
                        using (FileStream fs = new FileStream(fpath, FileMode.Open, FileAccess.Read))
                        {
                            XmlReaderSettings ReaderSettings = new XmlReaderSettings();
                            ReaderSettings.IgnoreComments = true;
                            ReaderSettings.IgnoreProcessingInstructions = true;
                            ReaderSettings.IgnoreWhitespace = true;

                            using (XmlReader reader = XmlReader.Create(fs, ReaderSettings))
                            {
                                try
                                {
                                    String siteName = "";
                                    // Only the sitename attribute of the first SITE element is
                                    // read here; the rest of the file is not parsed.
                                    reader.ReadToFollowing("SITE");
                                    siteName = reader.GetAttribute("sitename");

                                    //フォルダの名前だけを取得
                                    System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(pass);
                                    // The entry pairs the full folder path, the bare folder name
                                    // that SiteData.ToString returns, and the name taken from the
                                    // file.
                                    String dir = di.Name;

                                    //サイトデータにセットする
                                    siteList.Add(new SiteData(pass, dir, siteName));
                                }
                                catch (Exception er)
                                {
                                    Log.Write(er.ToString());
                                    isComp = false;
                                }
                            }
                        }
                    }
                }
            }
            catch (IOException)
            {
                // An IOException during the scan ends it and returns the flag as it stands.
                // Folders read before the error are already in the list.
                return isComp;
            }
            return isComp;
        }


        /// <summary>site.xmlからデータをこのクラスに格納します</summary>
        /// <returns>ファイル取得の成否</returns>
        public bool SetSiteDataForXml()
        {
            // isLoaded is cleared first, so a failed or partial read leaves the object marked
            // unloaded. A missing file returns false before anything else changes.
            isLoaded = false;
            // 読込xmlファイルのフルパス
            bool ret = false;
            // SiteFolder must already have been set by SetSitePathAndName.
            String filePath = Path.Combine(SiteFolder, "site.xml");
            if (!(File.Exists(filePath)))
            {
                // ファイルなしの場合は処理しない
                return ret;
            }

            using (System.IO.FileStream fs = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                System.Xml.XmlReaderSettings ReaderSettings = new System.Xml.XmlReaderSettings();
                ReaderSettings.IgnoreComments = true;
                ReaderSettings.IgnoreProcessingInstructions = true;
                ReaderSettings.IgnoreWhitespace = true;

                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(fs, ReaderSettings))
                {
                    try
                    {
                        // The reader only moves forward, so elements must appear in the order read
                        // here. That order is SYSTEM, then MCX, BCXB, MKB1 to MKB4 and DMB1 to
                        // DMB16 for a single site. For a multi site, each MCXn element's use
                        // attribute comes first, followed by its BCXB, MKB2 to MKB4 and DMB2 to
                        // DMB16.
                        reader.ReadToFollowing("SYSTEM");
                        // SYSTEM holds the enum's number. 0 selects SINGLE, and any other integer
                        // reaches the multi branch. Non-numeric text throws and is caught below.
                        SiteSystem = (eSiteSystem)int.Parse(reader.ReadString());
                        if (SiteSystem == eSiteSystem.SINGLE)
                        {
                            //SINGLEモードをセット
                            SingleSiteConfig = new SingleSite();
                            reader.ReadToFollowing(TERMINAL_NAME_MCX);
                            // stringParseToBool throws on anything but 0 or 1. The catch below
                            // logs the error and the method returns false.
                            SingleSiteConfig.MCX = stringParseToBool(reader.ReadString());
                            reader.ReadToFollowing(TERMINAL_NAME_BCXB);
                            SingleSiteConfig.BCXB = stringParseToBool(reader.ReadString());

                            for (int i = 0; i < SingleSiteConfig.MKB.Length; i++)
                            {
                                // Single-site names are 1-based, so index 0 reads MKB1 and index 3
                                // reads MKB4.
                                reader.ReadToFollowing(TERMINAL_NAME_MKB + (i + 1).ToString());
                                SingleSiteConfig.MKB[i] = stringParseToBool(reader.ReadString());
                            }
                            for (int i = 0; i < SingleSiteConfig.DMB.Length; i++)
                            {
                                reader.ReadToFollowing(TERMINAL_NAME_DMB + (i + 1).ToString());
                                SingleSiteConfig.DMB[i] = stringParseToBool(reader.ReadString());
                            }
                        }
                        else
                        {
                            //MULTIPULモードをセット
                            MultiSiteConfig = new MultiSite();

                            for (int MCXNUM = 0; MCXNUM < MultiSiteConfig.Length; MCXNUM++)
                            {
                                reader.ReadToFollowing(TERMINAL_NAME_MCX + (MCXNUM + 1).ToString());
                                // In multi mode the MCX flag comes from the use attribute of the
                                // MCXn element, not from its text.
                                MultiSiteConfig[MCXNUM].MCX = stringParseToBool(reader.GetAttribute("use"));
                                // The kind is derived from the position, not read from the file.
                                // Indexes 0 to 23 (MCX1 to MCX24) are RESIDENTIAL and 24 to 31
                                // (MCX25 to MCX32) are CENTRAL.
                                MultiSiteConfig[MCXNUM].KIND = (MCXNUM < 24 ? eMCXKind.RESIDENTIAL : eMCXKind.CENTRAL);

                                reader.ReadToFollowing(TERMINAL_NAME_BCXB);
                                MultiSiteConfig[MCXNUM].BCXB = stringParseToBool(reader.ReadString());
                                for (int i = 0; i < MultiSiteConfig[MCXNUM].MKB.Length; i++)
                                {
                                    // Multi-site names start at 2, so MKB index 0 reads MKB2 and
                                    // DMB index 14 reads DMB16.
                                    reader.ReadToFollowing(TERMINAL_NAME_MKB + (i + 2).ToString());
                                    MultiSiteConfig[MCXNUM].MKB[i] = stringParseToBool(reader.ReadString());
                                }
                                for (int i = 0; i < MultiSiteConfig[MCXNUM].DMB.Length; i++)
                                {
                                    reader.ReadToFollowing(TERMINAL_NAME_DMB + (i + 2).ToString());
                                    MultiSiteConfig[MCXNUM].DMB[i] = stringParseToBool(reader.ReadString());
                                }
                            }
                        }

                        // Reached only when every value parsed. A failure partway leaves the new
                        // store partly filled while isLoaded stays false.
                        ret = true;
                        isLoaded = true;    //データの存在を宣言する
                    }
                    catch (Exception ex)
                    {
                        Log.Write("XML Read Err ->" + ex.ToString());
                        ret = false;
                    }
                }
            }

            return ret;
        }


        /// <summary>サイトの構成情報を設定する</summary>
        /// <param name="sys">サイトの構成</param>
        public void SetSiteSystem(SiteConfig.eSiteSystem sys)
        {
            // Only the mode changes here; neither store is built or cleared. SetNewSiteConfig or
            // SetSiteDataForXml has to follow before the getters for that mode have data.
            SiteSystem = sys;   //single or multiple buildingの構成選択
            return;
        }


        /// <summary>サイトの構成情報を設定する オーバーロード: Single buildingの構成情報のみ</summary>
        /// <param name="terminal">サイトの端末構成</param>
        public void SetNewSiteConfig(SiteTerminalInfo terminal)
        {
            // Builds a fresh SingleSite from counts. Flags from the start index up to the
            // requested count become true and the rest keep their false default.
            if (SiteSystem == eSiteSystem.SINGLE)
            {
                SingleSiteConfig = new SingleSite();
                SingleSiteConfig.MCX = terminal.McxUse;
                SingleSiteConfig.BCXB = terminal.BcxbUse;

                // When the MCX is used, MKB1 and DMB1 stay false and the counted terminals start
                // at index 1.
                int McxCount = 0;
                if (terminal.McxUse)
                {
                    SingleSiteConfig.MKB[0] = false;
                    SingleSiteConfig.MKB[0] = false;
                    McxCount = 1;   //2つ目から始まるように設定
                }

                for (int i = McxCount; i < SingleSiteConfig.MKB.Length; i++)
                {
                    // With McxUse true and MkbNum 2, MKB[0] stays false, MKB[1] and MKB[2] become
                    // true (1 < 3 and 2 < 3), and MKB[3] is false. With McxUse false the same
                    // count sets MKB[0] and MKB[1]. A count above the array length sets every
                    // remaining flag.
                    SingleSiteConfig.MKB[i] = (i < terminal.MkbNum + McxCount ? true : false);
                }
                for (int i = McxCount; i < SingleSiteConfig.DMB.Length; i++)
                {
                    SingleSiteConfig.DMB[i] = (i < terminal.DmbNum + McxCount ? true : false);
                }
                isLoaded = true;    //データの存在を宣言する
            }
            else
            {
                //Multiple buildingの構成の場合、このオーバロードは利用できない
                isLoaded = false;    //データの存在を宣言する
                // In MULTIPUL mode nothing is built. The data is marked unloaded and the call
                // throws, leaving SingleSiteConfig as it was.
                throw new Exception("This function is only available for MultipleBuildingSystem");
            }
            return;
        }



        /// <summary>
        /// Fills the multi store from one SiteTerminalInfo per MCX, in list order, so the first
        /// element goes to MCX1 whatever its McxId. Slots past the end of the list keep McxConfig
        /// defaults, and a list longer than 32 runs past the array and throws.
        /// </summary>
        public void SetNewSiteConfig(List<SiteTerminalInfo> terminal)
        {
            int id = 0;
            // The store is replaced before the mode is checked, so earlier multi-site data is
            // discarded even when the call then throws.
            MultiSiteConfig = new MultiSite();

            if (SiteSystem == eSiteSystem.MULTIPUL)
            {
                //mcx単位端末データセット
                foreach (SiteTerminalInfo info in terminal)
                {
                    MultiSiteConfig[id].MCX = info.McxUse;
                    // Unlike the XML load, the kind here comes from the caller rather than from
                    // the slot position.
                    MultiSiteConfig[id].KIND = info.McxKind;
                    MultiSiteConfig[id].BCXB = info.BcxbUse;
                    for (int i = 0; i < MultiSiteConfig[id].MKB.Length; i++)
                    {
                        // Multi-site flags have no MCX offset. MkbNum 2 sets MKB[0] and MKB[1],
                        // which are saved as MKB2 and MKB3.
                        MultiSiteConfig[id].MKB[i] = (i < info.MkbNum ? true : false);
                    }
                    for (int i = 0; i < MultiSiteConfig[id].DMB.Length; i++)
                    {
                        MultiSiteConfig[id].DMB[i] = (i < info.DmbNum ? true : false);
                    }
                    id++;
                }
                isLoaded = true;    //データの存在を宣言する
            }
            else
            {
                //Single buildingの構成の場合、このオーバロードは利用できない
                isLoaded = false;    //データの存在を宣言する
                throw new Exception("This function is only available for SingleBuildingSystem");
            }

            return;
        }

        /// <summary>このサイトの名前とフォルダパスをセットする</summary>
        /// <param name="path">パス</param>
        /// <param name="name">サイト名</param>
        public bool SetSitePathAndName(string path, string name)
        {
            // Always returns true, and nothing checks that the folder exists or holds a site.xml.
            bool ret = true;
            SiteFolder = path;
            SiteName = name;
            return ret;
        }


        /// <summary>
        /// オーバーライド【シングルビルディング用】 センターMCXの権利、センターMKB、センターDMBをセットする
        /// </summary>
        /// <param name="Mcx">バスデータMCXの権利</param>
        /// <param name="Bcxb">バスデータBCXBの権利</param>
        /// <param name="Mkb">バスデータBCXBに存在するMKBの使用権リスト(1MKB=225ch)</param>
        /// <param name="Dmb">バスデータBCXBに存在するDMB使用権リスト</param>
        public void SetSiteConfig(bool Mcx, bool Bcxb, bool[] Mkb, bool[] Dmb)
        {
            // Copies into the existing single store, which must already have been built. Only as
            // many flags as both arrays hold are copied, so a shorter input leaves the later flags
            // unchanged and a longer one is cut off. isLoaded is not touched.
            SingleSiteConfig.MCX = Mcx;
            SingleSiteConfig.BCXB = Bcxb;

            for (int i = 0; i < SingleSiteConfig.MKB.Length && i < Mkb.Length; i++)
            {
                SingleSiteConfig.MKB[i] = Mkb[i];
            }
            for (int i = 0; i < SingleSiteConfig.DMB.Length && i < Dmb.Length; i++)
            {
                SingleSiteConfig.DMB[i] = Dmb[i];
            }
        }


        /// <summary>
        /// オーバーライド【マルチビルディング用】 Mcxの権利、そのMcxに属するMKB、DMBをセットする
        /// </summary>
        /// <param name="Mcxid">mcx の id(形式int)</param>
        /// <param name="Bcxb">バスデータBCXBの権利</param>
        /// <param name="Mkb">バスデータBCXBに存在するMKBの使用権リスト(1MKB=225ch)</param>
        /// <param name="Dmb">バスデータBCXBに存在するDMB使用権リスト</param>
        public void SetSiteConfig(int Mcxid, bool Bcxb, bool[] Mkb, bool[] Dmb)
        {
            // Mcxid is a zero-based slot index (0 is MCX1) that must lie within the multi store,
            // which must already exist. The MCX flag and kind of that slot are not changed here.
            MultiSiteConfig[Mcxid].BCXB = Bcxb;
            
            for (int i = 0; i < MultiSiteConfig[Mcxid].MKB.Length && i < Mkb.Length; i++)
            {
                MultiSiteConfig[Mcxid].MKB[i] = Mkb[i];
            }
            for (int i = 0; i < MultiSiteConfig[Mcxid].DMB.Length && i < Dmb.Length; i++)
            {
                MultiSiteConfig[Mcxid].DMB[i] = Dmb[i];
            }
        }


        /// <summary>
        /// オーバーライド【マルチビルディング用】 mcxのmcxlist情報、mcxkindをセットする (※:mcxが機能しているか、mcxの名称(MCX1 ～ MCX32))
        /// </summary>
        /// <param name="Mcx">mcxの情報(use 1 or 0)</param>
        public void SetMcxUsable(bool[] Mcx)
        {
            // The kind is reset from the position as in the XML load, which overwrites any kind a
            // SetNewSiteConfig list supplied. Input beyond the store's length is ignored.
            for (int i = 0; i < MultiSiteConfig.Length && i < Mcx.Length; i++)
            {
                MultiSiteConfig[i].MCX = Mcx[i];
                MultiSiteConfig[i].KIND = (i < 24 ? eMCXKind.RESIDENTIAL : eMCXKind.CENTRAL); //mcx orginal link kind
            }
        }

        /// <summary>このクラスに収められているデータを、XMLファイルへ保存する</summary>
        /// <returns>保存成否</returns>
        public bool SaveSiteConfigFile()
        {
            // Updates an existing site.xml in place; a missing file returns false and nothing is
            // created. Every value goes into a node that must already exist, so an absent node
            // throws, the error is logged and the file stays unsaved.
            bool ret = false;
            // The path and site name come from the global GTI.SiteConfig instance, while the mode
            // and flags come from this instance.
            String filePath = Path.Combine(GTI.SiteConfig.SiteFolder, "site.xml");
            if (File.Exists(filePath))
            {
                try
                {

                    XmlDocument xmlDoc = new XmlDocument();
                    // With XmlResolver set to null, external references in the file are not
                    // resolved while loading.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(filePath);
                    XmlNode voteElm = xmlDoc.SelectSingleNode("SITE/@sitename");
                    voteElm.Value = GTI.SiteConfig.SiteName;

                    if (SiteSystem == eSiteSystem.SINGLE)
                    {
                        //mcx情報書込み
                        voteElm = xmlDoc.SelectSingleNode("SITE/MCX");
                        // Flags are written as the texts 1 or 0, the same values stringParseToBool
                        // accepts when loading.
                        voteElm.InnerText = (SingleSiteConfig.MCX ? TERMINAL_USE : TERMINAL_NOT_USE);
                        voteElm = xmlDoc.SelectSingleNode("SITE/BCXB");
                        voteElm.InnerText = (SingleSiteConfig.BCXB == true ? TERMINAL_USE : TERMINAL_NOT_USE);

                        //mkb書き込み
                        for (int i = 0; i < SingleSiteConfig.MKB.Length; i++)
                        {
                            // Single-site element names are 1-based and sit directly under SITE,
                            // matching the load order.
                            voteElm = xmlDoc.SelectSingleNode("SITE/MKB" + (i + 1).ToString());
                            voteElm.InnerText = (SingleSiteConfig.MKB[i] == true ? TERMINAL_USE : TERMINAL_NOT_USE);
                        }
                        //dmb書き込み
                        for (int i = 0; i < SingleSiteConfig.DMB.Length; i++)
                        {
                            voteElm = xmlDoc.SelectSingleNode("SITE/DMB" + (i + 1).ToString());
                            voteElm.InnerText = (SingleSiteConfig.DMB[i] == true ? TERMINAL_USE : TERMINAL_NOT_USE);
                        }
                    }
                    else
                    {
                        for (int MCXNUM = 0; MCXNUM < MultiSiteConfig.Length; MCXNUM++)
                        {
                            //mcx情報書込み
                            string mcxstr = "SITE/MCX" + (MCXNUM + 1) + "/";
                            // Multi-site paths nest under each MCXn element, so MCXNUM 0 with MKB
                            // index 0 gives SITE/MCX1/MKB2. Use and kind are attributes of MCXn.
                            voteElm = xmlDoc.SelectSingleNode(mcxstr + "@use");
                            voteElm.Value = (MultiSiteConfig[MCXNUM].MCX == true ? TERMINAL_USE : TERMINAL_NOT_USE);

                            voteElm = xmlDoc.SelectSingleNode(mcxstr + "@kind");
                            // The kind attribute is written from the position as the enum name
                            // text, not from the stored KIND.
                            voteElm.Value = (MCXNUM < 24 ?
                                eMCXKind.RESIDENTIAL.ToString() :   //MCX1~24まではRESIDENTIAL
                                eMCXKind.CENTRAL.ToString());       //以降はCENTRAL


                            voteElm = xmlDoc.SelectSingleNode(mcxstr + TERMINAL_NAME_BCXB);
                            voteElm.InnerText = (MultiSiteConfig[MCXNUM].BCXB == true ? TERMINAL_USE : TERMINAL_NOT_USE);
                            for (int i = 0; i < MultiSiteConfig[MCXNUM].MKB.Length; i++)
                            {
                                voteElm = xmlDoc.SelectSingleNode(mcxstr + TERMINAL_NAME_MKB + (i + 2).ToString());
                                voteElm.InnerText = (MultiSiteConfig[MCXNUM].MKB[i] == true ? TERMINAL_USE : TERMINAL_NOT_USE);
                            }
                            for (int i = 0; i < MultiSiteConfig[MCXNUM].DMB.Length; i++)
                            {
                                voteElm = xmlDoc.SelectSingleNode(mcxstr + TERMINAL_NAME_DMB + (i + 2).ToString());
                                voteElm.InnerText = (MultiSiteConfig[MCXNUM].DMB[i] == true ? TERMINAL_USE : TERMINAL_NOT_USE);
                            }
                        }
                    }
                    // The file is saved only after every node has been updated, so an exception
                    // earlier leaves it untouched.
                    xmlDoc.Save(filePath);
                    ret = true;
                }
                catch (Exception er)
                {
                    Log.Write("Save to XML Err : " + er.ToString());
                }
            }
            
            return ret;
        }

        ////////////// Getter メソッド ////////////////

        //SINGLE

        /// <summary>MKBの使用状態のリストを返す シングルサイト用</summary>
        /// <returns>MKB使用リスト</returns>
        public bool[] GetMkbUseList()
        {
            // The flags are copied into a new array, so changes the caller makes do not reach the
            // store. The single store must exist, which SINGLE-mode setup or loading ensures.
            List<bool> MKBList = new List<bool>();
            for (int i = 0; i < SingleSiteConfig.MKB.Length; i++)
            {
                MKBList.Add(SingleSiteConfig.MKB[i]);
            }
            return MKBList.ToArray();
        }

        /// <summary>DMBの使用状態のリストを返す シングルサイト用</summary>
        /// <returns>DMB使用リスト</returns>
        public bool[] GetDmbUseList()
        {
            List<bool> DMBList = new List<bool>();
            for (int i = 0; i < SingleSiteConfig.DMB.Length; i++)
            {
                DMBList.Add(SingleSiteConfig.DMB[i]);
            }
            return DMBList.ToArray();
        }

        /// <summary>BCXBのリストを返す</summary>
        /// <returns>BCXBの情報</returns>
        public bool GetBcxbUse()
        {
            // Reads the single store only; the mcxId overload serves multi sites.
            return SingleSiteConfig.BCXB;
        }

        /// <summary>
        /// MCXの使用権を返す bankマシン用オーバーライド
        /// </summary>
        public bool IsUseMcx()
        {
            // The mode is read from the global GTI.SiteConfig, not this instance, and MULTIPUL
            // returns true whatever the flags. In SINGLE mode an unbuilt store yields false
            // instead of throwing.
            if(GTI.SiteConfig.SiteSystem == eSiteSystem.MULTIPUL)
            {
                return true;
            }
            if(SingleSiteConfig == null)
            {
                return false;
            }

            return SingleSiteConfig.MCX;
        }


        ////MULTI

        /// <summary>MCXの使用状態のリストを返す</summary>
        /// <returns>MCX使用リスト</returns>
        public bool[] GetMcxUseList()
        {
            // Returns one flag per slot in index order, 32 for a default store, as a new array on
            // each call.
            List<bool> mcxList = new List<bool>();
            for (int i = 0; i < MultiSiteConfig.Length; i++)
            {
                mcxList.Add(MultiSiteConfig[i].MCX);
            }
            return mcxList.ToArray();
        }

        /// <summary> Mcxの種類を返す </summary>
        /// <param name="mcxId">指定のMCX</param>
        /// <remarks> マルチビルディング用</remarks>
        public string GetMcxKindToString(int mcxId)
        {
            string ret = null;
            // With no default case, a KIND outside the two enum members returns null.
            switch (MultiSiteConfig[mcxId].KIND)
            {
                case eMCXKind.CENTRAL:
                    ret = GTI.LangFile.LBL_BUILDING_CENTRAL; break;
                case eMCXKind.RESIDENTIAL:
                    ret = GTI.LangFile.LBL_BUILDING_RESIDENTIAL; break;
            }
            return ret;
        }

        /// <summary> Mcxの種類を返す </summary>
        /// <param name="mcxId">指定のMCX</param>
        /// <remarks> マルチビルディング用</remarks>
        public eMCXKind GetMcxKind(int mcxId)
        {
            return MultiSiteConfig[mcxId].KIND;
        }

        /// <summary> MKBの使用状態のリストを返す 引数はMCXのIDを指定する </summary>
        /// <param name="mcxId">指定のMCX</param>
        /// <returns>配列化したMKB使用リスト</returns>
        public bool[] GetMkbUseList(int mcxId)
        {
            List<bool> mkbList = new List<bool>();
            // mcxId is zero-based as in SetSiteConfig. The result has three flags, for MKB2 to
            // MKB4.
            for (int i = 0; i < MultiSiteConfig[mcxId].MKB.Length; i++)
            {
                mkbList.Add(MultiSiteConfig[mcxId].MKB[i]);
            }
            return mkbList.ToArray();
        }

        /// <summary>DMBの使用状態のリストを返す 引数はMCXのIDを指定する</summary>
        /// <param name="mcxId">指定のMCX</param>
        /// <returns>配列化したDMB使用リスト</returns>
        public bool[] GetDmbUseList(int mcxId)
        {
            List<bool> dmbList = new List<bool>();
            // The result has fifteen flags, for DMB2 to DMB16.
            for (int i = 0; i < MultiSiteConfig[mcxId].DMB.Length; i++)
            {
                dmbList.Add(MultiSiteConfig[mcxId].DMB[i]);
            }
            return dmbList.ToArray();
        }

        /// <summary>
        /// Mcxの種類に応じたDMBの名称を取得する
        /// </summary>
        /// <param name="mcxId">指定のMcx</param>
        public String GetDmbName(int mcxId)
        {
            String ret = String.Empty;
            // CENTRAL gets the LBL_DMB label, while RESIDENTIAL and any other value get
            // LBL_DMB_DB.
            switch (MultiSiteConfig[mcxId].KIND)
            {
                case eMCXKind.CENTRAL:
                    ret = GTI.LangFile.LBL_DMB;
                    break;
                case eMCXKind.RESIDENTIAL:
                    ret = GTI.LangFile.LBL_DMB_DB;
                    break;
                default:
                    ret = GTI.LangFile.LBL_DMB_DB;
                    break;
            }
            return ret;
        }

        /// <summary>BCXBを返す 引数はMCXのIDを指定する</summary>
        /// <param name="mcxId">指定のMCX</param>
        /// <returns>BCXBの情報</returns>
        public bool GetBcxbUse(int mcxId)
        {
            return MultiSiteConfig[mcxId].BCXB;
        }

        /// <summary>引数に渡された文字列を　0 or 1 の bool に変換する</summary>
        /// <param name="val">変換対象文字列</param>
        /// <returns>boolに変換した値</returns>
        private bool stringParseToBool(string val)
        {
            bool Data = false;
            // Only text that parses to 0 or 1 is accepted. Other integers throw here, and
            // non-numeric or null text throws from int.Parse, so each caller's try block turns a
            // bad file value into an exception.
            switch (int.Parse(val))
            {
                case 0: //使用しない
                    Data = false;
                    break;
                case 1: //使用する
                    Data = true;
                    break;
                default:
                    throw new Exception(String.Format("String->Bool Parse Err (Try value : {0})", val));
            }

            return Data;
        }

        /// <summary>
        /// Positional loads and saves use RESIDENTIAL for MCX1 to MCX24 and CENTRAL for the rest.
        /// SiteTerminalInfo accepts only the numbers 0 and 1 for these.
        /// </summary>
        public enum eMCXKind
        {
            RESIDENTIAL,
            CENTRAL
        }

        /// <summary>
        /// The SYSTEM element stores the member's number, 0 for SINGLE and 1 for MULTIPUL.
        /// </summary>
        public enum eSiteSystem
        {
            SINGLE,
            MULTIPUL
        }

        /// <summary> SITEフォルダ内のFile情報 </summary>
        public class SiteData
        {
            /// <summary>
            /// サイトパス
            /// </summary>
            public String sitePath { get; private set; }

            /// <summary>
            /// サイトの設定フォルダ名
            /// </summary>
            public String dirName { get; private set; }

            /// <summary>
            /// サイト名(サイトを選択するときの画面で表示)
            /// </summary>
            public String siteName { get; private set; }


            /// <summary>
            /// SiteDataクラスのインスタンスを初期化
            /// </summary>
            /// <param name="pass">フォルダパス(C:Windows/site01/)</param>
            /// <param name="dir">フォルダの名前(ex: site01)</param>
            /// <param name="site">サイトの名前(xmlのデータ表記)</param>
            public SiteData(String pass, String dir, String site)
            {
                sitePath = pass;
                dirName = dir;
                siteName = site;
            }

            /// <summary>
            ///  フォルダの名前を返す
            /// </summary>
            /// <returns>フォルダの名前</returns>
            public override string ToString()
            {
                // Returns the folder name, not the name read from site.xml.
                return dirName;
            }
        }

        /// <summary>
        /// Describes one MCX as input to SetNewSiteConfig. MkbNum and DmbNum are counts of flags to
        /// enable from the start index, not element indexes.
        /// </summary>
        public class SiteTerminalInfo
        {
            public int McxId { get; private set; }
            public bool McxUse { get; private set; }
            public bool BcxbUse { get; private set; }
            public int MkbNum { get; private set; }
            public int DmbNum { get; private set; }
            public SiteConfig.eMCXKind McxKind { get; private set; }

            public SiteTerminalInfo(bool mcx, bool bcxb, int mkb, int dmb)
            {
                // This single-site form fixes McxId at 1 and the kind at RESIDENTIAL.
                McxId = 1;
                McxKind = eMCXKind.RESIDENTIAL;
                McxUse = mcx;
                BcxbUse = bcxb;
                MkbNum = mkb;
                DmbNum = dmb;
            }

            public SiteTerminalInfo(int id, int kind, bool mcxUse, bool bcxb, int mkb, int dmb)
            {
                McxId = id;
                McxUse = mcxUse;
                // Only 0 (RESIDENTIAL) or 1 (CENTRAL) pass this check. Any other number throws
                // before BcxbUse and the counts are set.
                if (Enum.IsDefined(typeof(eMCXKind), kind))
                {
                    McxKind = (eMCXKind)kind;
                }
                else
                {
                    throw new Exception("int->eMCXKind(Enum) Cast Err");
                }
                BcxbUse = bcxb;
                MkbNum = mkb;
                DmbNum = dmb;
            }
        }

        /// <summary> Mcxの数値比較 </summary>
        public class SiteTerminalInfoComparer : System.Collections.Generic.IComparer<SiteTerminalInfo>
        {
            public int Compare(SiteTerminalInfo x, SiteTerminalInfo y)
            {
                // Orders by McxId ascending, so ids 3 and 1 sort as 1, 3. This matches
                // SetNewSiteConfig, which maps list position to slot.
                int x1 = x.McxId;
                int y2 = y.McxId;

                return x1.CompareTo(y2);
            }
        }

        /// <summary>マルチビルディング時のMcx一つに付きの環境設定データを持つクラス</summary>
        private class McxConfig
        {
            /// <summary>MCXの使用権</summary>
            public bool MCX { get; set; }

            /// <summary> MCX の種類 </summary>
            public eMCXKind KIND { get; set; }

            /// <summary>BCXBの使用権(MCX1~32)</summary>
            public bool BCXB { get; set; }

            /// <summary>BCXBに存在するMKBの使用権リスト(1MKB=225ch)</summary>
            public MkbArray MKB { get; set; }

            /// <summary>BCXBに存在するDMBの使用権リスト</summary>
            public DmbArray DMB { get; set; }

            /// <summary>
            /// McxConfigクラスの初期化
            /// </summary>
            public McxConfig()
            {
                // New arrays of bool start false, so a fresh slot is unused and RESIDENTIAL with
                // BCXB off and all eighteen terminal flags off.
                this.MCX = false;
                this.KIND = eMCXKind.RESIDENTIAL;
                this.MKB = new MkbArray(MKB_MAXIMUM_MULTIPUL_BCXB);    //MKBの使用権3つ
                this.DMB = new DmbArray(DMB_MAXIMUM_MULTIPUL_BCXB);    //DMBの使用権15
            }
        }

        /// <summary>Mcx一つ一つに与えられたMKBのデータ</summary>
        private class MkbArray
        {
            /// <summary>
            /// The length is fixed by the constructor, and the indexer throws
            /// IndexOutOfRangeException outside 0 to Length-1.
            /// </summary>
            private bool[] mMKB;

            /// <summary> 引数のインデックス番号MKB要素にアクセスする </summary>
            /// <param name="i">要素のインデックス番号</param>
            public bool this[int i] { get { return this.mMKB[i]; } set { this.mMKB[i] = value; } }

            public MkbArray(int i) { this.mMKB = new Boolean[i]; }
            public int Length { get { return this.mMKB.Length; } }
        }

        /// <summary>Mcx一つ一つに与えられたDMBのデータ</summary>
        private class DmbArray
        {
            /// <summary>
            /// Fixed length, as with MkbArray; the indexer throws outside 0 to Length-1.
            /// </summary>
            private bool[] mDMB;

            //与えられた配列要素にアクセスする
            public bool this[int i] { get { return this.mDMB[i]; } set { this.mDMB[i] = value; } }

            public DmbArray(int i) { this.mDMB = new Boolean[i]; }
            public int Length { get { return this.mDMB.Length; } }
        }

        /// <summary>シングル環境データを持つクラス</summary>
        private class SingleSite
        {
            /// <summary>MCXの使用権</summary>
            public bool MCX { get; set; }

            /// <summary>BCXBの使用権</summary>
            public bool BCXB { get; set; }

            /// <summary>BCXBに存在するMKBの使用権リスト(1MKB=225ch)</summary>
            public MkbArray MKB { get; set; }

            /// <summary>BCXBに存在するDMBの使用権リスト</summary>
            public DmbArray DMB { get; set; }

            /// <summary>
            /// SingleSiteクラスの初期化
            /// </summary>
            public SingleSite()
            {
                this.MCX = false;
                this.BCXB = false;
                // The single store has four MKB and sixteen DMB flags, one more of each than an
                // McxConfig, because single-site numbering starts at 1 rather than 2.
                this.MKB = new MkbArray(MKB_MAXIMUM_SINGLE_BCXB);    //MKBの使用権4
                for (int i = 0; i < this.MKB.Length; i++)
                {
                    this.MKB[i] = false;
                }
                this.DMB = new DmbArray(DMB_MAXIMUM_SINGLE_BCXB);    //DMBの使用権16
                for (int i = 0; i < this.DMB.Length; i++)
                {
                    this.DMB[i] = false;
                }
            }
        }

        /// <summary> マルチビルディング時のMcxごとの環境設定データを持つクラス </summary>
        private class MultiSite
        {
            private McxConfig[] mMCX;

            /// <summary> 与えられた配列要素にアクセスする: mcxlistをmcx単位で取得 </summary>
            /// <param name="i">要素のインデックス</param>
            public McxConfig this[int i] { get { return this.mMCX[i]; } set { this.mMCX[i] = value; } }

            /// <summary> クラスの初期化 </summary>
            public MultiSite()
            {
                // Every one of the 32 slots gets its own McxConfig, so the indexer never returns
                // null after construction.
                this.mMCX = new McxConfig[MCX_MAXIMUM_MULTIPUL];
                for (int i = 0; i < MCX_MAXIMUM_MULTIPUL; i++)
                {
                    this.mMCX[i] = new McxConfig();
                }
            }
            /// <summary>
            /// This sized form also gives every slot its own McxConfig. Its length then drives
            /// every loop that uses Length.
            /// </summary>
            public MultiSite(int i)
            {
                this.mMCX = new McxConfig[i];
                for (int j = 0; j < i; j++)
                {
                    this.mMCX[j] = new McxConfig();
                }
            }

            public int Length { get { return this.mMCX.Length; } }
        }

        private class MultiSiteTerminal
        {
            /// <summary>MCXのIDを保持 </summary>
            public int MCX_ID { get; set; }

            public eMCXKind MCX_KIND { get; set; }

            /// <summary>BCXBの使用権</summary>
            public bool BCXB { get; set; }
            public bool MKB2 { get; set; }
            public bool MKB3 { get; set; }
            public bool MKB4 { get; set; }
            public bool DMB2 { get; set; }
            public bool DMB3 { get; set; }
            public bool DMB4 { get; set; }
            public bool DMB5 { get; set; }
            public bool DMB6 { get; private set; }
            public bool DMB7 { get; private set; }
            public bool DMB8 { get; private set; }
            public bool DMB9 { get; private set; }
            public bool DMB10 { get; private set; }
            public bool DMB11 { get; private set; }
            public bool DMB12 { get; private set; }
            public bool DMB13 { get; private set; }
            public bool DMB14 { get; private set; }
            public bool DMB15 { get; private set; }
            public bool DMB16 { get; private set; }
        }
    }
}
