namespace VDUpgrade
{
    partial class Manager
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
            this._PictureBox = new System.Windows.Forms.PictureBox();
            this._StatusLabel = new System.Windows.Forms.Label();
            this._SdCardLabel = new System.Windows.Forms.Label();
            this._ProgressBar = new System.Windows.Forms.ProgressBar();
            this._CancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this._PictureBox)).BeginInit();
            this.SuspendLayout();
            //
            // _PictureBox
            //
            this._PictureBox.Location = new System.Drawing.Point(12, 12);
            this._PictureBox.Name = "_PictureBox";
            this._PictureBox.Size = new System.Drawing.Size(400, 200);
            this._PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this._PictureBox.TabIndex = 0;
            this._PictureBox.TabStop = false;
            //
            // _StatusLabel
            //
            this._StatusLabel.Location = new System.Drawing.Point(12, 220);
            this._StatusLabel.Name = "_StatusLabel";
            this._StatusLabel.Size = new System.Drawing.Size(400, 20);
            this._StatusLabel.TabIndex = 1;
            //
            // _SdCardLabel
            //
            this._SdCardLabel.Location = new System.Drawing.Point(12, 244);
            this._SdCardLabel.Name = "_SdCardLabel";
            this._SdCardLabel.Size = new System.Drawing.Size(400, 20);
            this._SdCardLabel.TabIndex = 2;
            //
            // _ProgressBar
            //
            this._ProgressBar.Location = new System.Drawing.Point(12, 268);
            this._ProgressBar.Name = "_ProgressBar";
            this._ProgressBar.Size = new System.Drawing.Size(400, 20);
            this._ProgressBar.TabIndex = 3;
            //
            // _CancelButton
            //
            this._CancelButton.Location = new System.Drawing.Point(322, 296);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(90, 26);
            this._CancelButton.TabIndex = 4;
            this._CancelButton.Click += new System.EventHandler(this._CancelButton_Click);
            //
            // Manager
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(424, 334);
            this.Controls.Add(this._PictureBox);
            this.Controls.Add(this._StatusLabel);
            this.Controls.Add(this._SdCardLabel);
            this.Controls.Add(this._ProgressBar);
            this.Controls.Add(this._CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Manager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.Manager_Shown);
            ((System.ComponentModel.ISupportInitialize)(this._PictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox _PictureBox;
        private System.Windows.Forms.Label _StatusLabel;
        private System.Windows.Forms.Label _SdCardLabel;
        private System.Windows.Forms.ProgressBar _ProgressBar;
        private System.Windows.Forms.Button _CancelButton;
    }
}
