using System;

namespace GTSystemSettingTool.Tests
{
    /// <summary>
    /// A new single-building site (MCX, MKB2, DMB/DB2-3) open in the main window, as the program
    /// starts it; disposing closes the window, deletes the site and puts back the remembered site.
    /// </summary>
    internal sealed class MainWindowSite : IDisposable
    {
        private readonly string m_SiteName;
        private readonly string m_Folder;

        public MainWindowSite(string prefix)
        {
            TestEnv.Start();
            m_SiteName = GTI.SystemIni.SITENAME;
            m_Folder = SiteTests.CreateSite(TestEnv.NewSiteName(prefix), false);
            Main = MainWindowTests.OpenMain();
        }

        public FrmMain Main { get; private set; }

        public void Dispose()
        {
            Main.Dispose();
            GTI.SystemIni.SaveSiteName(m_SiteName);
            TestEnv.DeleteSite(m_Folder);
        }
    }
}
