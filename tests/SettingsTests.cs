using System.Windows.Forms;
using WordAccessories.Properties;
using Xunit;

namespace WordAccessories.Tests
{
    public class SettingsTests : WordTest
    {
        public SettingsTests(HostFixture f) : base(f) { }

        [Fact]
        public void EachLauncherOpensTheSettingsOnTheMiscTab()
        {
            Open("א");
            foreach (string group in new[] { "grpNikud", "grpImud", "grpMiscellaneous" })
            {
                string tab = null;
                PressAnswering(group, f => { tab = Find<TabControl>(f, "tabControl1").SelectedTab.Text; f.Close(); });
                Assert.Equal("שונות", tab);
            }
        }

        [Fact]
        public void MiscTabLoadsAndSavesTheSettings()
        {
            Settings s = Settings.Default;
            bool rafe = s.rafeReplaceDagesh, mistake = s.markPossibilityMistake, blank = s.removeBlankRows, split = s.splitInSectionEnd;
            int smaller = s.imudSkipIfSmaller, alignment = s.imudSkipIfAlignment;
            try
            {
                s.imudSkipIfSmaller = 55;
                s.imudSkipIfAlignment = 1;
                s.removeBlankRows = false;
                Open("א");
                PressAnswering("grpImud", f =>
                {
                    Button save = Find<Button>(f, "btnSaveDefs");
                    Assert.Equal(55, Find<NumericUpDown>(f, "nudSkipIfSmaller").Value);
                    Assert.Equal(1, Find<ComboBox>(f, "cmbSkipIfAlignment").SelectedIndex);
                    Assert.False(Find<CheckBox>(f, "chkRemoveBlankRows").Checked);
                    Assert.False(save.Enabled);
                    Find<CheckBox>(f, "chkRafeReplaceDagesh").Checked = !rafe;
                    Find<CheckBox>(f, "chkPossibilityMistake").Checked = !mistake;
                    Find<CheckBox>(f, "chkSplitInSectionEnd").Checked = !split;
                    Find<NumericUpDown>(f, "nudSkipIfSmaller").Value = 80;
                    Find<ComboBox>(f, "cmbSkipIfAlignment").SelectedIndex = 0;
                    Assert.True(save.Enabled);
                    save.PerformClick();
                    Assert.False(save.Enabled);
                    f.Close();
                });
                Assert.Equal(80, s.imudSkipIfSmaller);
                Assert.Equal(0, s.imudSkipIfAlignment);
                Assert.Equal(!rafe, s.rafeReplaceDagesh);
                Assert.Equal(!mistake, s.markPossibilityMistake);
                Assert.Equal(!split, s.splitInSectionEnd);
                Assert.False(s.removeBlankRows);
            }
            finally
            {
                s.rafeReplaceDagesh = rafe; s.markPossibilityMistake = mistake; s.removeBlankRows = blank; s.splitInSectionEnd = split;
                s.imudSkipIfSmaller = smaller; s.imudSkipIfAlignment = alignment;
                s.Save();
            }
        }
    }
}
