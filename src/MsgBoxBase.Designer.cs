namespace VDUpgrade
{
    partial class MsgBoxBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._MessageLabel = new System.Windows.Forms.Label();
            this._ButtonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            //
            // _MessageLabel
            //
            this._MessageLabel.Location = new System.Drawing.Point(12, 12);
            this._MessageLabel.Name = "_MessageLabel";
            this._MessageLabel.Size = new System.Drawing.Size(400, 20);
            this._MessageLabel.TabIndex = 0;
            //
            // _ButtonPanel
            //
            this._ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._ButtonPanel.Name = "_ButtonPanel";
            this._ButtonPanel.Padding = new System.Windows.Forms.Padding(6);
            this._ButtonPanel.Size = new System.Drawing.Size(424, 42);
            this._ButtonPanel.TabIndex = 1;
            //
            // MsgBoxBase
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(424, 74);
            this.Controls.Add(this._MessageLabel);
            this.Controls.Add(this._ButtonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MsgBoxBase";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _MessageLabel;
        private System.Windows.Forms.FlowLayoutPanel _ButtonPanel;
    }
}
