namespace Kinoposter
{
    partial class UCPostertext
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
            this.components = new System.ComponentModel.Container();
            this.gpbPostertext = new System.Windows.Forms.GroupBox();
            this.txtText = new System.Windows.Forms.TextBox();
            this.cbxFont = new Kinoposter.ComboBoxFontFamily();
            this.nudSchriftgrad = new System.Windows.Forms.NumericUpDown();
            this.cbxFett = new System.Windows.Forms.CheckBox();
            this.cbxKursiv = new System.Windows.Forms.CheckBox();
            this.cbxUnterstrichen = new System.Windows.Forms.CheckBox();
            this.btnFitHorizontal = new System.Windows.Forms.Button();
            this.btnFitVertikal = new System.Windows.Forms.Button();
            this.ucSchriftfarbe = new Kinoposter.UCHintergrund();
            this.ttpPostertext = new System.Windows.Forms.ToolTip(this.components);
            this.gpbPostertext.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSchriftgrad)).BeginInit();
            this.SuspendLayout();
            // 
            // gpbPostertext
            // 
            this.gpbPostertext.Controls.Add(this.txtText);
            this.gpbPostertext.Controls.Add(this.cbxFont);
            this.gpbPostertext.Controls.Add(this.nudSchriftgrad);
            this.gpbPostertext.Controls.Add(this.cbxFett);
            this.gpbPostertext.Controls.Add(this.cbxKursiv);
            this.gpbPostertext.Controls.Add(this.cbxUnterstrichen);
            this.gpbPostertext.Controls.Add(this.btnFitHorizontal);
            this.gpbPostertext.Controls.Add(this.btnFitVertikal);
            this.gpbPostertext.Controls.Add(this.ucSchriftfarbe);
            this.gpbPostertext.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpbPostertext.Location = new System.Drawing.Point(0, 0);
            this.gpbPostertext.Name = "gpbPostertext";
            this.gpbPostertext.Size = new System.Drawing.Size(340, 220);
            this.gpbPostertext.TabIndex = 0;
            this.gpbPostertext.TabStop = false;
            this.gpbPostertext.Text = " Text ";
            this.gpbPostertext.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpIsRequested);
            // 
            // txtText
            // 
            this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtText.Location = new System.Drawing.Point(11, 20);
            this.txtText.Multiline = true;
            this.txtText.Name = "txtText";
            this.txtText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtText.Size = new System.Drawing.Size(318, 60);
            this.txtText.TabIndex = 0;
            this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
            // 
            // cbxFont
            // 
            this.cbxFont.Location = new System.Drawing.Point(11, 88);
            this.cbxFont.Name = "cbxFont";
            this.cbxFont.Size = new System.Drawing.Size(200, 21);
            this.cbxFont.TabIndex = 1;
            this.cbxFont.SelectedIndexChanged += new System.EventHandler(this.cbxFont_SelectedIndexChanged);
            // 
            // nudSchriftgrad
            // 
            this.nudSchriftgrad.Location = new System.Drawing.Point(220, 89);
            this.nudSchriftgrad.Maximum = new decimal(new int[] { 700, 0, 0, 0 });
            this.nudSchriftgrad.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSchriftgrad.Name = "nudSchriftgrad";
            this.nudSchriftgrad.Size = new System.Drawing.Size(60, 20);
            this.nudSchriftgrad.TabIndex = 2;
            this.nudSchriftgrad.Value = new decimal(new int[] { 36, 0, 0, 0 });
            this.ttpPostertext.SetToolTip(this.nudSchriftgrad, "Schriftgrad (pt)");
            this.nudSchriftgrad.ValueChanged += new System.EventHandler(this.nudSchriftgrad_ValueChanged);
            // 
            // cbxFett
            // 
            this.cbxFett.AutoSize = true;
            this.cbxFett.Location = new System.Drawing.Point(11, 117);
            this.cbxFett.Name = "cbxFett";
            this.cbxFett.Size = new System.Drawing.Size(45, 17);
            this.cbxFett.TabIndex = 3;
            this.cbxFett.Text = "Fett";
            this.cbxFett.UseVisualStyleBackColor = true;
            this.cbxFett.Click += new System.EventHandler(this.FontStil_Click);
            // 
            // cbxKursiv
            // 
            this.cbxKursiv.AutoSize = true;
            this.cbxKursiv.Location = new System.Drawing.Point(66, 117);
            this.cbxKursiv.Name = "cbxKursiv";
            this.cbxKursiv.Size = new System.Drawing.Size(55, 17);
            this.cbxKursiv.TabIndex = 4;
            this.cbxKursiv.Text = "Kursiv";
            this.cbxKursiv.UseVisualStyleBackColor = true;
            this.cbxKursiv.Click += new System.EventHandler(this.FontStil_Click);
            // 
            // cbxUnterstrichen
            // 
            this.cbxUnterstrichen.AutoSize = true;
            this.cbxUnterstrichen.Location = new System.Drawing.Point(131, 117);
            this.cbxUnterstrichen.Name = "cbxUnterstrichen";
            this.cbxUnterstrichen.Size = new System.Drawing.Size(90, 17);
            this.cbxUnterstrichen.TabIndex = 5;
            this.cbxUnterstrichen.Text = "Unterstrichen";
            this.cbxUnterstrichen.UseVisualStyleBackColor = true;
            this.cbxUnterstrichen.Click += new System.EventHandler(this.FontStil_Click);
            // 
            // btnFitHorizontal
            // 
            this.btnFitHorizontal.Location = new System.Drawing.Point(240, 145);
            this.btnFitHorizontal.Name = "btnFitHorizontal";
            this.btnFitHorizontal.Size = new System.Drawing.Size(75, 23);
            this.btnFitHorizontal.TabIndex = 6;
            this.btnFitHorizontal.Text = "Breite";
            this.btnFitHorizontal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ttpPostertext.SetToolTip(this.btnFitHorizontal, "Text in die Breite des Bereichs einpassen");
            this.btnFitHorizontal.UseVisualStyleBackColor = true;
            this.btnFitHorizontal.Click += new System.EventHandler(this.btnFitHorizontal_Click);
            // 
            // btnFitVertikal
            // 
            this.btnFitVertikal.Location = new System.Drawing.Point(240, 174);
            this.btnFitVertikal.Name = "btnFitVertikal";
            this.btnFitVertikal.Size = new System.Drawing.Size(75, 23);
            this.btnFitVertikal.TabIndex = 7;
            this.btnFitVertikal.Text = "Höhe";
            this.btnFitVertikal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ttpPostertext.SetToolTip(this.btnFitVertikal, "Text in die Höhe des Bereichs einpassen");
            this.btnFitVertikal.UseVisualStyleBackColor = true;
            this.btnFitVertikal.Click += new System.EventHandler(this.btnFitVertikal_Click);
            // 
            // ucSchriftfarbe
            // 
            this.ucSchriftfarbe.Location = new System.Drawing.Point(11, 140);
            this.ucSchriftfarbe.Name = "ucSchriftfarbe";
            this.ucSchriftfarbe.Size = new System.Drawing.Size(215, 63);
            this.ucSchriftfarbe.TabIndex = 8;
            this.ucSchriftfarbe.Titel = "Schriftfarbe";
            this.ucSchriftfarbe.Changed += new System.EventHandler(this.ucSchriftfarbe_Changed);
            this.ucSchriftfarbe.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HelpIsRequested);
            // 
            // UCPostertext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpbPostertext);
            this.Name = "UCPostertext";
            this.Size = new System.Drawing.Size(340, 220);
            this.gpbPostertext.ResumeLayout(false);
            this.gpbPostertext.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSchriftgrad)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gpbPostertext;
        private System.Windows.Forms.TextBox txtText;
        private ComboBoxFontFamily cbxFont;
        private System.Windows.Forms.NumericUpDown nudSchriftgrad;
        private System.Windows.Forms.CheckBox cbxFett;
        private System.Windows.Forms.CheckBox cbxKursiv;
        private System.Windows.Forms.CheckBox cbxUnterstrichen;
        private System.Windows.Forms.Button btnFitHorizontal;
        private System.Windows.Forms.Button btnFitVertikal;
        private UCHintergrund ucSchriftfarbe;
        private System.Windows.Forms.ToolTip ttpPostertext;
    }
}
