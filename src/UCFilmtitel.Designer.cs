namespace Kinoposter
{
    partial class UCFilmtitel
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
            this.lvwFilmtitel = new System.Windows.Forms.ListView();
            this.imlFilmtitel = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // lvwFilmtitel
            // 
            this.lvwFilmtitel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwFilmtitel.LargeImageList = this.imlFilmtitel;
            this.lvwFilmtitel.Location = new System.Drawing.Point(0, 0);
            this.lvwFilmtitel.MultiSelect = false;
            this.lvwFilmtitel.Name = "lvwFilmtitel";
            this.lvwFilmtitel.Size = new System.Drawing.Size(197, 231);
            this.lvwFilmtitel.TabIndex = 0;
            this.lvwFilmtitel.UseCompatibleStateImageBehavior = false;
            this.lvwFilmtitel.SelectedIndexChanged += new System.EventHandler(this.lvwFilmtitel_SelectedIndexChanged);
            // 
            // imlFilmtitel
            // 
            this.imlFilmtitel.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imlFilmtitel.ImageSize = new System.Drawing.Size(80, 16);
            this.imlFilmtitel.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // UCFilmtitel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvwFilmtitel);
            this.Name = "UCFilmtitel";
            this.Size = new System.Drawing.Size(197, 231);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvwFilmtitel;
        private System.Windows.Forms.ImageList imlFilmtitel;
    }
}
