using System.Windows.Forms;

namespace VDUpgrade
{
    /// <summary>
    /// Shows modal dialogs over ParentForm. ParentForm must be set before the first call.
    /// </summary>
    public static class MsgBox
    {
        public static Form ParentForm { get; set; }

        public static DialogResult_Enum Msg(MsgType_Enum pMsgType, string pMessage)
        {
            // Any exception, including a null ParentForm, is reported as None, a choice nobody made.
            try
            {
                // Closes the first dialog that is already owned, so only one stays open over the
                // parent.
                if (ParentForm.OwnedForms.Length > 0)
                {
                    ParentForm.OwnedForms[0].Close();
                }

                using (MsgBoxBase msg = new MsgBoxBase(pMsgType, pMessage))
                {
                    // Clears the shared press flag so that a press started before the dialog is
                    // not carried into it.
                    Common.MouseDownUp = false;
                    msg.Owner = ParentForm;
                    msg.StartPosition = FormStartPosition.CenterParent;
                    msg.ShowInTaskbar = false;

                    msg.ShowDialog();
                    // The custom result is read before the using block disposes the form.
                    return msg.DialogResult2;
                }
            }
            catch
            {
                return DialogResult_Enum.None;
            }
        }

        public static DialogResult_Enum Msg(MsgType_Enum pMsgType, string pMessage, int pRowCnt)
        {
            try
            {
                if (ParentForm.OwnedForms.Length > 0)
                {
                    ParentForm.OwnedForms[0].Close();
                }

                using (MsgBoxBase msg = new MsgBoxBase(pMsgType, pMessage, pRowCnt))
                {
                    Common.MouseDownUp = false;
                    msg.Owner = ParentForm;
                    msg.StartPosition = FormStartPosition.CenterParent;
                    msg.ShowInTaskbar = false;

                    msg.ShowDialog();
                    return msg.DialogResult2;
                }
            }
            catch
            {
                return DialogResult_Enum.None;
            }
        }

        /// <summary>
        /// Shows pMessage put into the format string pFromat, over pRowCnt rows.
        /// </summary>
        public static DialogResult_Enum Msg(MsgType_Enum pMsgType, string pMessage, int pRowCnt, string pFromat)
        {
            try
            {
                if (ParentForm.OwnedForms.Length > 0)
                {
                    ParentForm.OwnedForms[0].Close();
                }

                using (MsgBoxBase msg = new MsgBoxBase(pMsgType, string.Format(pFromat, pMessage), pRowCnt))
                {
                    Common.MouseDownUp = false;
                    msg.Owner = ParentForm;
                    msg.StartPosition = FormStartPosition.CenterParent;
                    msg.ShowInTaskbar = false;

                    msg.ShowDialog();
                    return msg.DialogResult2;
                }
            }
            catch
            {
                return DialogResult_Enum.None;
            }
        }
    }

    /// <summary>
    /// Values 1 to 3 line up with the matching MsgType buttons. Confirm, Continue, Retry and Exit
    /// extend the set.
    /// </summary>
    public enum DialogResult_Enum
    {
        None = 0,
        /// <summary>The dialog box return value is Yes (usually sent from a button labeled Yes).</summary>
        Yes = 1,
        /// <summary>The dialog box return value is No (usually sent from a button labeled No).</summary>
        No = 2,
        /// <summary>The dialog box return value is Cancel (usually sent from a button labeled Cancel).</summary>
        Cancel = 3,
        Confirm = 4,
        Continue = 5,
        Retry = 6,
        Exit = 7,
    }

    public enum MsgType_Enum
    {
        None = 0,
        Yes = 1,
        /// <summary>
        /// Yes or No button displayed
        /// </summary>
        YesNo = 2,
        /// <summary>
        /// Yes or No or Cancel button displayed
        /// </summary>
        YesNoCancel = 3,
        /// <summary>
        /// Confirm button
        /// </summary>
        Confirm = 4,
        /// <summary>
        /// Continue or Cancel button displayed
        /// </summary>
        ContinueCancel = 5,
        RetryExit = 6,
        Exit = 7,
    }
}
