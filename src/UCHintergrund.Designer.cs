namespace Kinoposter
{
    partial class UCHintergrund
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.gpbFarbwaehler = new System.Windows.Forms.GroupBox();
            this.lblTransparenz = new System.Windows.Forms.Label();
            this.trbTransparenz = new System.Windows.Forms.TrackBar();
            this.btnBildLoeschen = new System.Windows.Forms.Button();
            this.btnBildWaehlen = new System.Windows.Forms.Button();
            this.pbxBild = new System.Windows.Forms.PictureBox();
            this.pnlFarbeNach = new System.Windows.Forms.Panel();
            this.cbxFarbverlauf = new System.Windows.Forms.CheckBox();
            this.btnFarbenTauschen = new System.Windows.Forms.Button();
            this.pnlFarbeVon = new System.Windows.Forms.Panel();
            this.ofdBild = new System.Windows.Forms.OpenFileDialog();
            this.gpbFarbwaehler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbTransparenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBild)).BeginInit();
            this.SuspendLayout();
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // gpbFarbwaehler
            // 
            this.gpbFarbwaehler.Controls.Add(this.lblTransparenz);
            this.gpbFarbwaehler.Controls.Add(this.trbTransparenz);
            this.gpbFarbwaehler.Controls.Add(this.btnBildLoeschen);
            this.gpbFarbwaehler.Controls.Add(this.btnBildWaehlen);
            this.gpbFarbwaehler.Controls.Add(this.pbxBild);
            this.gpbFarbwaehler.Controls.Add(this.pnlFarbeNach);
            this.gpbFarbwaehler.Controls.Add(this.cbxFarbverlauf);
            this.gpbFarbwaehler.Controls.Add(this.btnFarbenTauschen);
            this.gpbFarbwaehler.Controls.Add(this.pnlFarbeVon);
            this.gpbFarbwaehler.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbFarbwaehler.Location = new System.Drawing.Point(0, 0);
            this.gpbFarbwaehler.Name = "gpbFarbwaehler";
            this.gpbFarbwaehler.Size = new System.Drawing.Size(348, 127);
            this.gpbFarbwaehler.TabIndex = 5;
            this.gpbFarbwaehler.TabStop = false;
            this.gpbFarbwaehler.Text = "  Hintergrund ";
            this.gpbFarbwaehler.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpIsRequested);
            // 
            // lblTransparenz
            // 
            this.lblTransparenz.AutoSize = true;
            this.lblTransparenz.Location = new System.Drawing.Point(217, 54);
            this.lblTransparenz.Name = "lblTransparenz";
            this.lblTransparenz.Size = new System.Drawing.Size(66, 13);
            this.lblTransparenz.TabIndex = 13;
            this.lblTransparenz.Text = "Transparenz";
            // 
            // trbTransparenz
            // 
            this.trbTransparenz.Location = new System.Drawing.Point(162, 72);
            this.trbTransparenz.Maximum = 100;
            this.trbTransparenz.Name = "trbTransparenz";
            this.trbTransparenz.Size = new System.Drawing.Size(180, 45);
            this.trbTransparenz.TabIndex = 12;
            this.trbTransparenz.TickFrequency = 25;
            this.trbTransparenz.Value = 100;
            this.trbTransparenz.ValueChanged += new System.EventHandler(this.trbTransparenz_ValueChanged);
            // 
            // btnBildLoeschen
            // 
            this.btnBildLoeschen.Location = new System.Drawing.Point(71, 94);
            this.btnBildLoeschen.Name = "btnBildLoeschen";
            this.btnBildLoeschen.Size = new System.Drawing.Size(85, 23);
            this.btnBildLoeschen.TabIndex = 11;
            this.btnBildLoeschen.Text = "Bild löschen";
            this.btnBildLoeschen.UseVisualStyleBackColor = true;
            this.btnBildLoeschen.Click += new System.EventHandler(this.btnBildLoeschen_Click);
            // 
            // btnBildWaehlen
            // 
            this.btnBildWaehlen.Location = new System.Drawing.Point(71, 67);
            this.btnBildWaehlen.Name = "btnBildWaehlen";
            this.btnBildWaehlen.Size = new System.Drawing.Size(85, 23);
            this.btnBildWaehlen.TabIndex = 10;
            this.btnBildWaehlen.Text = "Bild wählen";
            this.btnBildWaehlen.UseVisualStyleBackColor = true;
            this.btnBildWaehlen.Click += new System.EventHandler(this.btnBildWaehlen_Click);
            // 
            // pbxBild
            // 
            this.pbxBild.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxBild.Location = new System.Drawing.Point(11, 67);
            this.pbxBild.Name = "pbxBild";
            this.pbxBild.Size = new System.Drawing.Size(54, 50);
            this.pbxBild.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxBild.TabIndex = 9;
            this.pbxBild.TabStop = false;
            this.pbxBild.Click += new System.EventHandler(this.pbxBild_Click);
            // 
            // pnlFarbeNach
            // 
            this.pnlFarbeNach.BackColor = System.Drawing.Color.Silver;
            this.pnlFarbeNach.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlFarbeNach.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlFarbeNach.Location = new System.Drawing.Point(81, 26);
            this.pnlFarbeNach.Name = "pnlFarbeNach";
            this.pnlFarbeNach.Size = new System.Drawing.Size(25, 26);
            this.pnlFarbeNach.TabIndex = 7;
            this.pnlFarbeNach.Click += new System.EventHandler(this.pnlFarbe_Click);
            // 
            // cbxFarbverlauf
            // 
            this.cbxFarbverlauf.AutoSize = true;
            this.cbxFarbverlauf.Location = new System.Drawing.Point(112, 32);
            this.cbxFarbverlauf.Name = "cbxFarbverlauf";
            this.cbxFarbverlauf.Size = new System.Drawing.Size(79, 17);
            this.cbxFarbverlauf.TabIndex = 8;
            this.cbxFarbverlauf.Text = "Farbverlauf";
            this.cbxFarbverlauf.UseVisualStyleBackColor = true;
            this.cbxFarbverlauf.Click += new System.EventHandler(this.cbxFarbverlauf_Click);
            // 
            // btnFarbenTauschen
            // 
            this.btnFarbenTauschen.Location = new System.Drawing.Point(42, 26);
            this.btnFarbenTauschen.Name = "btnFarbenTauschen";
            this.btnFarbenTauschen.Size = new System.Drawing.Size(33, 26);
            this.btnFarbenTauschen.TabIndex = 6;
            this.btnFarbenTauschen.Text = "<-->";
            this.btnFarbenTauschen.UseVisualStyleBackColor = true;
            this.btnFarbenTauschen.Click += new System.EventHandler(this.btnFarbenTauschen_Click);
            // 
            // pnlFarbeVon
            // 
            this.pnlFarbeVon.BackColor = System.Drawing.Color.Silver;
            this.pnlFarbeVon.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlFarbeVon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pnlFarbeVon.Location = new System.Drawing.Point(11, 26);
            this.pnlFarbeVon.Name = "pnlFarbeVon";
            this.pnlFarbeVon.Size = new System.Drawing.Size(25, 26);
            this.pnlFarbeVon.TabIndex = 5;
            this.pnlFarbeVon.Click += new System.EventHandler(this.pnlFarbe_Click);
            // 
            // ofdBild
            // 
            this.ofdBild.Filter = "Bild-Dateien|*.png;*.jpg";
            // 
            // UCHintergrund
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpbFarbwaehler);
            this.Name = "UCHintergrund";
            this.Size = new System.Drawing.Size(348, 127);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.UCHintergrund_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.UCHintergrund_DragEnter);
            this.gpbFarbwaehler.ResumeLayout(false);
            this.gpbFarbwaehler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trbTransparenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBild)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.GroupBox gpbFarbwaehler;
        private System.Windows.Forms.Panel pnlFarbeNach;
        private System.Windows.Forms.CheckBox cbxFarbverlauf;
        private System.Windows.Forms.Button btnFarbenTauschen;
        private System.Windows.Forms.Panel pnlFarbeVon;
        private System.Windows.Forms.Button btnBildLoeschen;
        private System.Windows.Forms.Button btnBildWaehlen;
        private System.Windows.Forms.PictureBox pbxBild;
        private System.Windows.Forms.OpenFileDialog ofdBild;
        private System.Windows.Forms.TrackBar trbTransparenz;
        private System.Windows.Forms.Label lblTransparenz;
    }
}
