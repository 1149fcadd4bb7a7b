namespace Kinoposter
{
    partial class UCTitelbildrahmen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imlRahmen;
        private System.Windows.Forms.Panel pnlFarbwaehler;
        private UCHintergrund ucFarbwaehler;
        private System.Windows.Forms.Panel pnlListview;
        private System.Windows.Forms.ListView lvwRahmen;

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
            this.imlRahmen = new System.Windows.Forms.ImageList(this.components);
            this.pnlFarbwaehler = new System.Windows.Forms.Panel();
            this.ucFarbwaehler = new Kinoposter.UCHintergrund();
            this.pnlListview = new System.Windows.Forms.Panel();
            this.lvwRahmen = new System.Windows.Forms.ListView();
            this.pnlFarbwaehler.SuspendLayout();
            this.pnlListview.SuspendLayout();
            this.SuspendLayout();
            // 
            // imlRahmen
            // 
            this.imlRahmen.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imlRahmen.ImageSize = new System.Drawing.Size(80, 105);
            this.imlRahmen.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlFarbwaehler
            // 
            this.pnlFarbwaehler.Controls.Add(this.ucFarbwaehler);
            this.pnlFarbwaehler.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFarbwaehler.Location = new System.Drawing.Point(0, 0);
            this.pnlFarbwaehler.Name = "pnlFarbwaehler";
            this.pnlFarbwaehler.Size = new System.Drawing.Size(228, 72);
            this.pnlFarbwaehler.TabIndex = 1;
            // 
            // ucFarbwaehler
            // 
            this.ucFarbwaehler.Farbe = System.Drawing.SystemColors.Control;
            this.ucFarbwaehler.FarbeNach = System.Drawing.SystemColors.Control;
            this.ucFarbwaehler.FarbeVon = System.Drawing.SystemColors.Control;
            this.ucFarbwaehler.Farbverlauf = false;
            this.ucFarbwaehler.Location = new System.Drawing.Point(3, 3);
            this.ucFarbwaehler.Name = "ucFarbwaehler";
            this.ucFarbwaehler.Size = new System.Drawing.Size(195, 63);
            this.ucFarbwaehler.TabIndex = 0;
            this.ucFarbwaehler.Titel = "Rahmen-Farbe";
            this.ucFarbwaehler.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ucFarbwaehler_HelpRequested);
            // 
            // pnlListview
            // 
            this.pnlListview.Controls.Add(this.lvwRahmen);
            this.pnlListview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlListview.Location = new System.Drawing.Point(0, 72);
            this.pnlListview.Name = "pnlListview";
            this.pnlListview.Size = new System.Drawing.Size(228, 198);
            this.pnlListview.TabIndex = 2;
            // 
            // lvwRahmen
            // 
            this.lvwRahmen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwRahmen.LargeImageList = this.imlRahmen;
            this.lvwRahmen.Location = new System.Drawing.Point(0, 0);
            this.lvwRahmen.MultiSelect = false;
            this.lvwRahmen.Name = "lvwRahmen";
            this.lvwRahmen.Size = new System.Drawing.Size(228, 198);
            this.lvwRahmen.TabIndex = 1;
            this.lvwRahmen.UseCompatibleStateImageBehavior = false;
            this.lvwRahmen.SelectedIndexChanged += new System.EventHandler(this.lvwRahmen_SelectedIndexChanged);
            // 
            // UCTitelbildrahmen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlListview);
            this.Controls.Add(this.pnlFarbwaehler);
            this.Name = "UCTitelbildrahmen";
            this.Size = new System.Drawing.Size(228, 270);
            this.pnlFarbwaehler.ResumeLayout(false);
            this.pnlListview.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
