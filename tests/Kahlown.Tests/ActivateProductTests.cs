/*
 * Drives the activation dialog in code: each test shows a fresh instance without blocking, finds
 * controls by name, changes or clicks them, and checks layout, visibility, text and the log. Tests
 * in this assembly run one at a time, because ClosingLogsTerminated deletes the log file that
 * LoggerUtilTests appends to and reads.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Kahlown;
using KahlownUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kahlown.Tests
{
    public class ActivateProductTests
    {
        /// <summary>
        /// Searches nested containers too and takes the first match. A missing name throws
        /// IndexOutOfRangeException, and a control of another type throws InvalidCastException.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static ActivateProduct ShowDialog()
        {
            ActivateProduct dialog = new ActivateProduct();
            // Show rather than ShowDialog, which would block the test until the dialog closed; the
            // caller owns and disposes the form.
            dialog.Show();
            return dialog;
        }

        [Fact]
        public void OpensInEmailMode()
        {
            using (ActivateProduct dialog = ShowDialog())
            {
                // The designer's X=200 and 90, at the 6-pixel font it was laid out for, auto-scaled
                // to this display's font, then moved by the Email layout.
                float scale = dialog.CurrentAutoScaleDimensions.Width / 6f;
                // For example, with an auto-scale width of 7, 200 * 7 / 6 = 233.33 rounds to 233,
                // and adding 25 gives 258.
                Assert.Equal((int)Math.Round(200 * scale) + 25, Find<Button>(dialog, "btnSwitchToTrial").Left);
                Assert.Equal((int)Math.Round(90 * scale) + 15, Find<Button>(dialog, "btnActivate").Left);
                Assert.Equal("Email", Find<ComboBox>(dialog, "cmbKeyType").SelectedItem);
                Assert.False(Find<Button>(dialog, "btnGetPartialKey").Visible);
            }
        }

        [Fact]
        public void LicenseKeyModeShowsGetKeyAndTogglingBackLeavesButtonsWhereTheyWere()
        {
            using (ActivateProduct dialog = ShowDialog())
            {
                ComboBox mode = Find<ComboBox>(dialog, "cmbKeyType");
                Button switchToTrial = Find<Button>(dialog, "btnSwitchToTrial"), activate = Find<Button>(dialog, "btnActivate");
                int switchToTrialLeft = switchToTrial.Left, activateLeft = activate.Left;
                mode.SelectedIndex = 1;
                Assert.True(Find<Button>(dialog, "btnGetPartialKey").Visible);
                Assert.StartsWith("Please enter license key", Find<Label>(dialog, "lblMessage").Text);
                Assert.Equal(switchToTrialLeft - 25, switchToTrial.Left);
                Assert.Equal(activateLeft - 15, activate.Left);
                // Switching back must undo the shift exactly; offsets that piled up with each
                // switch would leave the buttons away from the captured positions.
                mode.SelectedIndex = 0;
                Assert.False(Find<Button>(dialog, "btnGetPartialKey").Visible);
                Assert.Equal(switchToTrialLeft, switchToTrial.Left);
                Assert.Equal(activateLeft, activate.Left);
            }
        }

        [Fact]
        public void SwitchToTrialHidesDialogAndShowsParentInTaskbar()
        {
            // The trial form starts hidden and out of the taskbar, so the checks below show that
            // the click made both changes.
            using (Form trial = new Form { ShowInTaskbar = false })
            using (ActivateProduct dialog = ShowDialog())
            {
                dialog.SetReferenceOfParent = trial;
                Find<Button>(dialog, "btnSwitchToTrial").PerformClick();
                Assert.False(dialog.Visible);
                Assert.True(trial.Visible);
                Assert.True(trial.ShowInTaskbar);
            }
        }

        [Fact]
        public void GetKeyFillsTextBoxWithPartialKey()
        {
            using (ActivateProduct dialog = ShowDialog())
            {
                Find<ComboBox>(dialog, "cmbKeyType").SelectedIndex = 1;
                Find<Button>(dialog, "btnGetPartialKey").PerformClick();
                // A separate LoggerUtil gives the same key because GetPartialKey depends only on
                // this machine, as PartialKeyIsStableInFourGroups checks.
                Assert.Equal(new LoggerUtil().GetPartialKey(), Find<TextBox>(dialog, "txtEmail").Text);
                Assert.StartsWith("Please copy key", Find<Label>(dialog, "lblMsg").Text);
            }
        }

        [Fact]
        public void ClosingLogsTerminated()
        {
            // File.Delete does nothing when the file is absent, and emptying the log first means
            // only this close can supply the expected text.
            File.Delete(LoggerUtilTests.LogFile);
            ShowDialog().Close();
            Assert.Contains("Kahlown Terminated", File.ReadAllText(LoggerUtilTests.LogFile));
        }
    }
}
