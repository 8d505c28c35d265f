/*
 * Builds a modal message dialog from a message type. The label is sized to fit the text, and one
 * button is added for each result of that type. The pressed button's result is stored and the
 * window closes, so callers read DialogResult2 after the dialog has closed.
 */
using System;
using System.Windows.Forms;

namespace VDUpgrade
{
    /// <summary>
    /// The modal dialog that MsgBox shows. It holds the buttons of its MsgType_Enum and keeps the
    /// DialogResult_Enum of the button pressed in DialogResult2; closed any other way it keeps None.
    /// </summary>
    public partial class MsgBoxBase : Form
    {
        #region - Field Define -

        private DialogResult_Enum _DialogResult2 = DialogResult_Enum.None;
        #endregion - Field Define -

        #region - Constructor -

        /// <summary>
        /// The label gets as many rows as the message has lines.
        /// </summary>
        public MsgBoxBase(MsgType_Enum pMsgType, string pMessage)
            : this(pMsgType, pMessage, pMessage.Split('\n').Length)
        {
        }

        public MsgBoxBase(MsgType_Enum pMsgType, string pMessage, int pRowCnt)
        {
            InitializeComponent();

            Text = LanguageFactory.TextCore.MsgCaption;
            _MessageLabel.Text = pMessage;
            //-- pRowCnt rows, or more where long lines wrap.
            int wrappedHeight = TextRenderer.MeasureText(pMessage, _MessageLabel.Font, new System.Drawing.Size(_MessageLabel.Width, 0), TextFormatFlags.WordBreak).Height;
            // Takes the larger of the row-based height and the wrapped-text height, with at least
            // one row, plus 8. Example: with a font height of 15, 3 rows and 30 px of wrapped
            // text, the height is max(45, 30) + 8 = 53.
            _MessageLabel.Height = Math.Max(_MessageLabel.Font.Height * Math.Max(pRowCnt, 1), wrappedHeight) + 8;
            // Keeps the width and fits the height to the label, which starts at 12, plus the
            // button panel and a 12 px margin. Example: 12 + 53 + 42 + 12 = 119.
            ClientSize = new System.Drawing.Size(ClientSize.Width, _MessageLabel.Bottom + _ButtonPanel.Height + 12);

            // Buttons are added in the order GetButtons returns, and the flow panel lays them out
            // from left to right.
            foreach (DialogResult_Enum result in GetButtons(pMsgType))
            {
                Button button = new Button();
                button.Text = GetButtonText(result);
                // The Tag holds the result that Button_Click reads back.
                button.Tag = result;
                button.Click += new EventHandler(Button_Click);
                _ButtonPanel.Controls.Add(button);
            }
        }
        #endregion - Constructor -

        #region - Public Properties -

        public DialogResult_Enum DialogResult2
        {
            get { return _DialogResult2; }
        }
        #endregion - Public Properties -

        #region - Private Methods -

        /// <summary>
        /// The buttons of each type, from left to right.
        /// </summary>
        private static DialogResult_Enum[] GetButtons(MsgType_Enum pMsgType)
        {
            switch (pMsgType)
            {
                case MsgType_Enum.Yes:
                    return new DialogResult_Enum[] { DialogResult_Enum.Yes };
                case MsgType_Enum.YesNo:
                    return new DialogResult_Enum[] { DialogResult_Enum.Yes, DialogResult_Enum.No };
                case MsgType_Enum.YesNoCancel:
                    return new DialogResult_Enum[] { DialogResult_Enum.Yes, DialogResult_Enum.No, DialogResult_Enum.Cancel };
                case MsgType_Enum.Confirm:
                    return new DialogResult_Enum[] { DialogResult_Enum.Confirm };
                case MsgType_Enum.ContinueCancel:
                    return new DialogResult_Enum[] { DialogResult_Enum.Continue, DialogResult_Enum.Cancel };
                case MsgType_Enum.RetryExit:
                    return new DialogResult_Enum[] { DialogResult_Enum.Retry, DialogResult_Enum.Exit };
                case MsgType_Enum.Exit:
                    return new DialogResult_Enum[] { DialogResult_Enum.Exit };
                default:
                    // An unknown type gets no buttons. The dialog can then only be closed another
                    // way, which leaves None.
                    return new DialogResult_Enum[0];
            }
        }

        private static string GetButtonText(DialogResult_Enum pResult)
        {
            switch (pResult)
            {
                case DialogResult_Enum.Yes:
                    return LanguageFactory.TextCore.Yes;
                case DialogResult_Enum.No:
                    return LanguageFactory.TextCore.No;
                case DialogResult_Enum.Cancel:
                    return LanguageFactory.TextCore.Cancel;
                case DialogResult_Enum.Confirm:
                    return LanguageFactory.TextCore.Confirm;
                case DialogResult_Enum.Continue:
                    return LanguageFactory.TextCore.Continue;
                case DialogResult_Enum.Retry:
                    return LanguageFactory.TextCore.Retry;
                // Exit and any value not listed above, None included, show the Exit text.
                default:
                    return LanguageFactory.TextCore.Exit;
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Relies on every button's Tag having been set to its result in the constructor.
            _DialogResult2 = (DialogResult_Enum)((Button)sender).Tag;
            Close();
        }
        #endregion - Private Methods -
    }
}
