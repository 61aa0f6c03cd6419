/*
 * Creates sites through the S02 new-site dialog the way a user fills it in, and checks that a
 * single site is built from the template. SiteConfigTests also uses CreateSite to build the sites
 * it opens in the main window. CreateSite needs GTI set up by TestEnv.Start beforehand. It returns
 * GTI.SiteConfig.SiteFolder read after OK, so that value must point at the new site at that point.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using GTSystemSettingTool.Common;
using Xunit;

namespace GTSystemSettingTool.Tests
{
    /// <summary>Creating and opening sites, as the start and the main window do it.</summary>
    public class SiteTests
    {
        /// <summary>Fills S02's pages as a user would and presses OK; returns the new site's folder.</summary>
        internal static string CreateSite(string name, bool multi)
        {
            using (new DialogAnswers())
            using (S02_CreateNewSite dialog = new S02_CreateNewSite())
            {
                dialog.Show();
                // Index 1 picks the multi layout and index 0 the single one.
                TestEnv.Field<ComboBox>(dialog, "cmbSiteConfig").SelectedIndex = multi ? 1 : 0;
                // Next moves on to the page where the name and units are entered.
                TestEnv.Field<Button>(dialog, "btnNext").PerformClick();
                if (multi)
                {
                    TestEnv.Field<TextBox>(dialog, "txtBoxName_Multi").Text = name;
                    C1FlexGrid grid = TestEnv.Field<C1FlexGrid>(dialog, "gridResiSection");
                    grid[1, 1] = true;          // MCX1 used
                    grid[1, 4] = 2;             // with two DMBs
                }
                else
                {
                    TestEnv.Field<TextBox>(dialog, "txtBoxName_Single").Text = name;
                    // MCX choice at index 1, one MKB and two DMBs; the other tests expect this to
                    // give MCX, MKB2, DMB/DB2 and DMB/DB3.
                    TestEnv.Field<ComboBox>(dialog, "cmbMCX_Single").SelectedIndex = 1;
                    TestEnv.Field<NumericUpDown>(dialog, "numUdMkbSingle").Value = 1;
                    TestEnv.Field<NumericUpDown>(dialog, "numUdDmbSingle").Value = 2;
                }
                TestEnv.Field<Button>(dialog, "btnOK").PerformClick();
                // The dialog returns nothing itself, so the new folder is read from GTI after OK.
                return GTI.SiteConfig.SiteFolder;
            }
        }

        [Fact]
        public void SingleSiteIsCreatedFromTheTemplate()
        {
            TestEnv.Start();
            string name = TestEnv.NewSiteName("SINGLE");
            string folder = CreateSite(name, false);
            try
            {
                // The folder is named after the site under SiteData and holds 22 unit files. MKB2
                // is the only MKB in use, matching the one MKB chosen.
                Assert.Equal(Path.Combine(TestEnv.SiteDataPath, name), folder);
                Assert.Equal(22, Directory.GetFiles(folder, "*.gtn").Length);
                Assert.True(GTI.SiteConfig.IsUseMcx());
                Assert.Equal(new[] { false, true, false, false }, GTI.SiteConfig.GetMkbUseList());
            }
            finally
            {
                TestEnv.DeleteSite(folder);
            }
        }
    }
}
