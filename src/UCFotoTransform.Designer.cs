namespace Kinoposter
{
    partial class UCFotoTransform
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
            this.gpbFotoAnpassen = new System.Windows.Forms.GroupBox();
            this.lblWinkel = new System.Windows.Forms.Label();
            this.nudWinkel = new System.Windows.Forms.NumericUpDown();
            this.lblZoom = new System.Windows.Forms.Label();
            this.nudZoom = new System.Windows.Forms.NumericUpDown();
            this.btnFotoLoeschen = new System.Windows.Forms.Button();
            this.gpbFotoAnpassen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWinkel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbFotoAnpassen
            // 
            this.gpbFotoAnpassen.Controls.Add(this.lblWinkel);
            this.gpbFotoAnpassen.Controls.Add(this.nudWinkel);
            this.gpbFotoAnpassen.Controls.Add(this.lblZoom);
            this.gpbFotoAnpassen.Controls.Add(this.nudZoom);
            this.gpbFotoAnpassen.Controls.Add(this.btnFotoLoeschen);
            this.gpbFotoAnpassen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbFotoAnpassen.Location = new System.Drawing.Point(0, 0);
            this.gpbFotoAnpassen.Name = "gpbFotoAnpassen";
            this.gpbFotoAnpassen.Size = new System.Drawing.Size(357, 203);
            this.gpbFotoAnpassen.TabIndex = 0;
            this.gpbFotoAnpassen.TabStop = false;
            this.gpbFotoAnpassen.Text = " Foto anpassen ";
            this.gpbFotoAnpassen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpIsRequested);
            // 
            // lblWinkel
            // 
            this.lblWinkel.AutoSize = true;
            this.lblWinkel.Location = new System.Drawing.Point(11, 30);
            this.lblWinkel.Name = "lblWinkel";
            this.lblWinkel.Size = new System.Drawing.Size(93, 13);
            this.lblWinkel.TabIndex = 0;
            this.lblWinkel.Text = "Drehen (Grad):";
            // 
            // nudWinkel
            // 
            this.nudWinkel.Location = new System.Drawing.Point(120, 28);
            this.nudWinkel.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.nudWinkel.Minimum = new decimal(new int[] { 180, 0, 0, -2147483648 });
            this.nudWinkel.Name = "nudWinkel";
            this.nudWinkel.Size = new System.Drawing.Size(80, 20);
            this.nudWinkel.TabIndex = 1;
            this.nudWinkel.ValueChanged += new System.EventHandler(this.Werte_ValueChanged);
            this.nudWinkel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpIsRequested);
            // 
            // lblZoom
            // 
            this.lblZoom.AutoSize = true;
            this.lblZoom.Location = new System.Drawing.Point(11, 62);
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(60, 13);
            this.lblZoom.TabIndex = 2;
            this.lblZoom.Text = "Zoom (%):";
            // 
            // nudZoom
            // 
            this.nudZoom.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudZoom.Location = new System.Drawing.Point(120, 60);
            this.nudZoom.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudZoom.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudZoom.Name = "nudZoom";
            this.nudZoom.Size = new System.Drawing.Size(80, 20);
            this.nudZoom.TabIndex = 3;
            this.nudZoom.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudZoom.ValueChanged += new System.EventHandler(this.Werte_ValueChanged);
            this.nudZoom.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpIsRequested);
            // 
            // btnFotoLoeschen
            // 
            this.btnFotoLoeschen.Location = new System.Drawing.Point(14, 98);
            this.btnFotoLoeschen.Name = "btnFotoLoeschen";
            this.btnFotoLoeschen.Size = new System.Drawing.Size(186, 23);
            this.btnFotoLoeschen.TabIndex = 4;
            this.btnFotoLoeschen.Text = "Foto löschen";
            this.btnFotoLoeschen.UseVisualStyleBackColor = true;
            this.btnFotoLoeschen.Click += new System.EventHandler(this.btnFotoLoeschen_Click);
            this.btnFotoLoeschen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpIsRequested);
            // 
            // UCFotoTransform
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpbFotoAnpassen);
            this.Name = "UCFotoTransform";
            this.Size = new System.Drawing.Size(357, 203);
            this.gpbFotoAnpassen.ResumeLayout(false);
            this.gpbFotoAnpassen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWinkel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoom)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbFotoAnpassen;
        private System.Windows.Forms.Label lblWinkel;
        private System.Windows.Forms.NumericUpDown nudWinkel;
        private System.Windows.Forms.Label lblZoom;
        private System.Windows.Forms.NumericUpDown nudZoom;
        private System.Windows.Forms.Button btnFotoLoeschen;
    }
}
