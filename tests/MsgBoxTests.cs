/*
 * Shows MsgBox dialogs over a visible parent form on an STA thread via TestHelpers.RunUi, which
 * presses buttons by their text and records each shown message.
 */
using System.Windows.Forms;
using Xunit;

namespace VDUpgrade.Tests
{
    public class MsgBoxTests
    {
        [Fact]
        public void RetryExitShowsItsTwoButtonsAndReturnsThePressedOne()
        {
            string[] shown = null;
            DialogResult_Enum result = DialogResult_Enum.None;
            TestHelpers.RunUi(() =>
            {
                using (Form parent = new Form())
                {
                    parent.Show();
                    // ParentForm is static, so each test points it at its own form before showing
                    // a dialog.
                    MsgBox.ParentForm = parent;
                    // Pressing the second button, Exit, must come back as DialogResult_Enum.Exit.
                    result = MsgBox.Msg(MsgType_Enum.RetryExit, "server?");
                }
            }, (message, buttons) => { shown = buttons; return buttons[1]; });

            Assert.Equal(new[] { LanguageFactory.TextCore.Retry, LanguageFactory.TextCore.Exit }, shown);
            Assert.Equal(DialogResult_Enum.Exit, result);
        }

        [Fact]
        public void TheFormatOverloadShowsTheMessageInItsFormat()
        {
            Assert.Equal(new[] { "Version 1.0.2" }, TestHelpers.RunUi(() =>
            {
                using (Form parent = new Form())
                {
                    parent.Show();
                    MsgBox.ParentForm = parent;
                    // Only the message is asserted: the value fills the {0} slot, giving Version
                    // 1.0.2.
                    MsgBox.Msg(MsgType_Enum.Confirm, "1.0.2", 2, "Version {0}");
                }
            }, (message, buttons) => buttons[0]));
        }
    }
}
