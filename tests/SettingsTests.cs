/*
 * Checks the settings dialog that the ribbon's group launchers open. Each launcher should show the
 * Misc tab. That tab should load Settings.Default, enable its save button only after a change, and
 * write the values back. The second test keeps the six settings it touches, then restores and
 * saves them in finally. Settings.Default is shared by the whole run, so a changed value would
 * otherwise reach later tests.
 */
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
                // The answer reads the selected tab and closes the dialog, so the press can
                // return.
                PressAnswering(group, f => { tab = Find<TabControl>(f, "tabControl1").SelectedTab.Text; f.Close(); });
                Assert.Equal("שונות", tab);
            }
        }

        [Fact]
        public void MiscTabLoadsAndSavesTheSettings()
        {
            Settings s = Settings.Default;
            // The two flags are later set to the opposite of their stored value, so they change
            // whatever that value is.
            bool rafe = s.rafeReplaceDagesh, mistake = s.markPossibilityMistake, blank = s.removeBlankRows, split = s.splitInSectionEnd;
            int smaller = s.imudSkipIfSmaller, alignment = s.imudSkipIfAlignment;
            try
            {
                // These are set before the dialog opens, so the dialog must load them into its
                // controls.
                s.imudSkipIfSmaller = 55;
                s.imudSkipIfAlignment = 1;
                s.removeBlankRows = false;
                s.rafeReplaceDagesh = false;
                Open("א");
                PressAnswering("grpImud", f =>
                {
                    Button save = Find<Button>(f, "btnSaveDefs");
                    Assert.Equal(55, Find<NumericUpDown>(f, "nudSkipIfSmaller").Value);
                    Assert.Equal(1, Find<ComboBox>(f, "cmbSkipIfAlignment").SelectedIndex);
                    Assert.False(Find<CheckBox>(f, "chkRemoveBlankRows").Checked);
                    // The save button stays disabled until a control is changed.
                    Assert.False(save.Enabled);
                    // each control takes the focus, as a click gives it (Mono raises the page's Enter on each move)
                    Focused(Find<CheckBox>(f, "chkRafeReplaceDagesh")).Checked = true;
                    Focused(Find<CheckBox>(f, "chkPossibilityMistake")).Checked = !mistake;
                    Focused(Find<CheckBox>(f, "chkSplitInSectionEnd")).Checked = !split;
                    Focused(Find<NumericUpDown>(f, "nudSkipIfSmaller")).Value = 80;
                    Focused(Find<ComboBox>(f, "cmbSkipIfAlignment")).SelectedIndex = 0;
                    Assert.True(save.Enabled);
                    Focused(save).PerformClick();
                    // Saving disables the button again.
                    Assert.False(save.Enabled);
                    f.Close();
                });
                var doc = Open("ב\u05BCית");
                // The empty range at offset 2 puts the cursor just after the dagesh point (U+05BC)
                // on the first letter.
                doc.Range(2, 2).Select();
                Press("rafe");
                // The saved setting makes the button swap U+05BC for the rafe point U+05BF instead
                // of adding it.
                Assert.Equal("ב\u05BFית\r", Text(doc)); // the rafe saved replaces the dagesh
                Assert.Equal(80, s.imudSkipIfSmaller);
                Assert.Equal(0, s.imudSkipIfAlignment);
                Assert.Equal(!mistake, s.markPossibilityMistake);
                Assert.Equal(!split, s.splitInSectionEnd);
                // removeBlankRows was not touched in the dialog, so the false set before opening
                // it is what was saved.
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
