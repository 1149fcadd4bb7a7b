namespace Kinoposter
{
    partial class UCFotoAuswahl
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
            this.lblTitel = new System.Windows.Forms.Label();
            this.pbxFoto = new System.Windows.Forms.PictureBox();
            this.btnDurchsuchen = new System.Windows.Forms.Button();
            this.openFileDialogFotoauswahl = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pbxFoto)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitel
            // 
            this.lblTitel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitel.Location = new System.Drawing.Point(5, 6);
            this.lblTitel.Name = "lblTitel";
            this.lblTitel.Size = new System.Drawing.Size(138, 16);
            this.lblTitel.TabIndex = 0;
            this.lblTitel.Text = "Unbenannt";
            this.lblTitel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pbxFoto
            // 
            this.pbxFoto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxFoto.Location = new System.Drawing.Point(6, 25);
            this.pbxFoto.Name = "pbxFoto";
            this.pbxFoto.Size = new System.Drawing.Size(135, 102);
            this.pbxFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbxFoto.TabIndex = 1;
            this.pbxFoto.TabStop = false;
            this.pbxFoto.DoubleClick += new System.EventHandler(this.pbxFoto_DoubleClick);
            this.pbxFoto.Click += new System.EventHandler(this.btnDurchsuchen_Click);
            // 
            // btnDurchsuchen
            // 
            this.btnDurchsuchen.Location = new System.Drawing.Point(6, 133);
            this.btnDurchsuchen.Name = "btnDurchsuchen";
            this.btnDurchsuchen.Size = new System.Drawing.Size(135, 23);
            this.btnDurchsuchen.TabIndex = 2;
            this.btnDurchsuchen.Text = "Durchsuchen...";
            this.btnDurchsuchen.UseVisualStyleBackColor = true;
            this.btnDurchsuchen.Click += new System.EventHandler(this.btnDurchsuchen_Click);
            // 
            // openFileDialogFotoauswahl
            // 
            this.openFileDialogFotoauswahl.Filter = "JPG-Dateien|*.jpg";
            // 
            // UCFotoAuswahl
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDurchsuchen);
            this.Controls.Add(this.pbxFoto);
            this.Controls.Add(this.lblTitel);
            this.Name = "UCFotoAuswahl";
            this.Size = new System.Drawing.Size(149, 162);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.UCFotoAuswahl_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.UCFotoAuswahl_DragEnter);
            ((System.ComponentModel.ISupportInitialize)(this.pbxFoto)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitel;
        private System.Windows.Forms.PictureBox pbxFoto;
        private System.Windows.Forms.Button btnDurchsuchen;
        private System.Windows.Forms.OpenFileDialog openFileDialogFotoauswahl;
    }
}
