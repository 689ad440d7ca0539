namespace iTunesLyricsAdder
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.chbOnlySearchAndAddLyricsToSongsWihoutOnes = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxLyricsSource = new System.Windows.Forms.ComboBox();
            this.lblProgress = new System.Windows.Forms.Label();
            this.pgbSearchAndAddProgress = new System.Windows.Forms.ProgressBar();
            this.btnStopSearching = new System.Windows.Forms.Button();
            this.btnSearchAndAddLyrics = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblProgressPercentage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // chbOnlySearchAndAddLyricsToSongsWihoutOnes
            // 
            this.chbOnlySearchAndAddLyricsToSongsWihoutOnes.AutoSize = true;
            this.chbOnlySearchAndAddLyricsToSongsWihoutOnes.Checked = true;
            this.chbOnlySearchAndAddLyricsToSongsWihoutOnes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbOnlySearchAndAddLyricsToSongsWihoutOnes.Location = new System.Drawing.Point(17, 38);
            this.chbOnlySearchAndAddLyricsToSongsWihoutOnes.Name = "chbOnlySearchAndAddLyricsToSongsWihoutOnes";
            this.chbOnlySearchAndAddLyricsToSongsWihoutOnes.Size = new System.Drawing.Size(251, 17);
            this.chbOnlySearchAndAddLyricsToSongsWihoutOnes.TabIndex = 2;
            this.chbOnlySearchAndAddLyricsToSongsWihoutOnes.Text = "Only search and add lyrics to songs without one";
            this.chbOnlySearchAndAddLyricsToSongsWihoutOnes.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Lyrics Source";
            // 
            // cbxLyricsSource
            // 
            this.cbxLyricsSource.FormattingEnabled = true;
            this.cbxLyricsSource.Location = new System.Drawing.Point(91, 11);
            this.cbxLyricsSource.Name = "cbxLyricsSource";
            this.cbxLyricsSource.Size = new System.Drawing.Size(188, 21);
            this.cbxLyricsSource.TabIndex = 4;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.Location = new System.Drawing.Point(18, 126);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(49, 13);
            this.lblProgress.TabIndex = 5;
            this.lblProgress.Text = "I\'m ready";
            // 
            // pgbSearchAndAddProgress
            // 
            this.pgbSearchAndAddProgress.Location = new System.Drawing.Point(18, 142);
            this.pgbSearchAndAddProgress.Name = "pgbSearchAndAddProgress";
            this.pgbSearchAndAddProgress.Size = new System.Drawing.Size(261, 23);
            this.pgbSearchAndAddProgress.TabIndex = 6;
            // 
            // btnStopSearching
            // 
            this.btnStopSearching.Image = global::iTunesLyricsAdder.Properties.Resources._1311398436_stop_16;
            this.btnStopSearching.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnStopSearching.Location = new System.Drawing.Point(54, 90);
            this.btnStopSearching.Name = "btnStopSearching";
            this.btnStopSearching.Size = new System.Drawing.Size(189, 23);
            this.btnStopSearching.TabIndex = 1;
            this.btnStopSearching.Text = "Stop";
            this.btnStopSearching.UseVisualStyleBackColor = true;
            this.btnStopSearching.Click += new System.EventHandler(this.btnStopSearching_Click);
            // 
            // btnSearchAndAddLyrics
            // 
            this.btnSearchAndAddLyrics.Image = global::iTunesLyricsAdder.Properties.Resources._1311398388_Search;
            this.btnSearchAndAddLyrics.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.btnSearchAndAddLyrics.Location = new System.Drawing.Point(54, 61);
            this.btnSearchAndAddLyrics.Name = "btnSearchAndAddLyrics";
            this.btnSearchAndAddLyrics.Size = new System.Drawing.Size(189, 23);
            this.btnSearchAndAddLyrics.TabIndex = 0;
            this.btnSearchAndAddLyrics.Text = "Search and Add lyrics";
            this.btnSearchAndAddLyrics.UseVisualStyleBackColor = true;
            this.btnSearchAndAddLyrics.Click += new System.EventHandler(this.btnSearchAndAddLyrics_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 266);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(255, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Zaltebex @ http://zenvenix.example";
            // 
            // lblProgressPercentage
            // 
            this.lblProgressPercentage.AutoSize = true;
            this.lblProgressPercentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 45F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgressPercentage.Location = new System.Drawing.Point(30, 184);
            this.lblProgressPercentage.Name = "lblProgressPercentage";
            this.lblProgressPercentage.Size = new System.Drawing.Size(232, 69);
            this.lblProgressPercentage.TabIndex = 8;
            this.lblProgressPercentage.Text = "00.00%";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 295);
            this.Controls.Add(this.lblProgressPercentage);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pgbSearchAndAddProgress);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.cbxLyricsSource);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chbOnlySearchAndAddLyricsToSongsWihoutOnes);
            this.Controls.Add(this.btnStopSearching);
            this.Controls.Add(this.btnSearchAndAddLyrics);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.Text = "iTunesLyricsAdder";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Button btnSearchAndAddLyrics;
        private System.Windows.Forms.Button btnStopSearching;
        private System.Windows.Forms.CheckBox chbOnlySearchAndAddLyricsToSongsWihoutOnes;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxLyricsSource;
        private System.Windows.Forms.Label lblProgress;
        private System.Windows.Forms.ProgressBar pgbSearchAndAddProgress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblProgressPercentage;

        #endregion

    }
}
