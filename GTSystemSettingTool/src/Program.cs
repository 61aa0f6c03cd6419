using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GTSystemSettingTool.Common;

namespace GTSystemSettingTool
{
    /// <summary>
    /// The tool's start: settings and language, then the site to work on, then the main window.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Folder of the executable, ending with a separator. The system.ini template, the
        /// language files (men) and the site templates (SiteTemplate) lie there.
        /// </summary>
        public static readonly string AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Log.IsOutputFile = true;
            Log.Start();
            Log.Write("<---- Start ---->");
            try
            {
                GTI.LangFile = new LangFile();
                GTI.SystemIni = new SystemIni();
                GTI.SystemIni.LoadIni();
                FrmMain.LoadToolLanguage(GTI.SystemIni.SYSLANG == Lang.NONE ?
                    GTI.LangFile.GetCurrentLanguage() : GTI.SystemIni.SYSLANG);

                GTI.SiteConfig = new SiteConfig();
                GTI.Authorized = new Authorized();

                if (!ChooseSite())
                {
                    return;
                }
                FrmMain.LoadSite();

                GTI.MainForm = new FrmMain();
                Application.Run(GTI.MainForm);
            }
            catch (Exception ex)
            {
                W99_SystemError.Show(ex);
            }
            finally
            {
                Log.Write("<---- End ---->");
                Log.End();
            }
        }

        /// <summary>
        /// Lets the user create a new site or pick an existing one. With no site yet, a new one
        /// is created. Returns false when the user quits.
        /// </summary>
        private static bool ChooseSite()
        {
            List<SiteConfig.SiteData> sites = new List<SiteConfig.SiteData>();
            GTI.SiteConfig.GetSiteDataList(sites);

            bool isNewSite = true;
            if (sites.Count > 0)
            {
                using (S00_AppInit start = new S00_AppInit())
                {
                    if (start.ShowDialog() != DialogResult.OK)
                    {
                        return false;
                    }
                    isNewSite = start.IsNewSite;
                }
            }
            return isNewSite ? FrmMain.CreateSite() : FrmMain.SelectSite();
        }
    }
}
