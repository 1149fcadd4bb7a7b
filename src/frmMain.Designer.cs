using System.Windows.Forms;

namespace Kinoposter
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tbnNeu = new System.Windows.Forms.ToolStripButton();
            this.tbnOeffnen = new System.Windows.Forms.ToolStripButton();
            this.tbnSpeichern = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tbnJpgExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.lblZoom = new System.Windows.Forms.ToolStripLabel();
            this.cbxZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.hilfeToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniNeu = new System.Windows.Forms.ToolStripMenuItem();
            this.mniOeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.mniSpeichernUnter = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.mniJpgExport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.mniSchliessen = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniHilfe = new System.Windows.Forms.ToolStripMenuItem();
            this.ueberKinoposterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mniLizenzEingeben = new System.Windows.Forms.ToolStripMenuItem();
            this.mniLizenzAnfordern = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.mniInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsPoster = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mniFotoLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tbcPosterdesign = new System.Windows.Forms.TabControl();
            this.tbpFotos = new System.Windows.Forms.TabPage();
            this.flpFotoauswahl = new System.Windows.Forms.FlowLayoutPanel();
            this.tbpDesign = new System.Windows.Forms.TabPage();
            this.splitContainerDesign = new System.Windows.Forms.SplitContainer();
            this.ucTitelbildrahmen = new Kinoposter.UCTitelbildrahmen();
            this.cbxNostalgieChamois = new System.Windows.Forms.CheckBox();
            this.ucFarbwaehlerHintergrund = new Kinoposter.UCHintergrund();
            this.ucFilmtitel = new Kinoposter.UCFilmtitel();
            this.tbpTexte = new System.Windows.Forms.TabPage();
            this.flpTexteEdit = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlPosterEdit = new System.Windows.Forms.Panel();
            this.rbnDauervorstellung = new System.Windows.Forms.RadioButton();
            this.rbnLichtspielhaus = new System.Windows.Forms.RadioButton();
            this.rbnKinostart = new System.Windows.Forms.RadioButton();
            this.rbnOrt = new System.Windows.Forms.RadioButton();
            this.rbnPosterSlogan = new System.Windows.Forms.RadioButton();
            this.rbnObjektname = new System.Windows.Forms.RadioButton();
            this.tbpKlappe = new System.Windows.Forms.TabPage();
            this.flpKlappeEdit = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlKlappeEdit = new System.Windows.Forms.Panel();
            this.rbnFreitextWidmung = new System.Windows.Forms.RadioButton();
            this.rbnKlappenSlogan = new System.Windows.Forms.RadioButton();
            this.tbpFotoAnpassung = new System.Windows.Forms.TabPage();
            this.ucFotoTransform = new Kinoposter.UCFotoTransform();
            this.ofdProjekt = new System.Windows.Forms.OpenFileDialog();
            this.sfdProjekt = new System.Windows.Forms.SaveFileDialog();
            this.sfdJpgExport = new System.Windows.Forms.SaveFileDialog();
            this.pbxKinoposter = new System.Windows.Forms.PictureBox();
            this.pbxBeispiele = new System.Windows.Forms.PictureBox();
            this.pnlPoster = new Kinoposter.ImagePanel(this.components);
            this.toolStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.cmsPoster.SuspendLayout();
            this.tbcPosterdesign.SuspendLayout();
            this.tbpFotos.SuspendLayout();
            this.tbpDesign.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDesign)).BeginInit();
            this.splitContainerDesign.Panel1.SuspendLayout();
            this.splitContainerDesign.Panel2.SuspendLayout();
            this.splitContainerDesign.SuspendLayout();
            this.tbpTexte.SuspendLayout();
            this.pnlPosterEdit.SuspendLayout();
            this.tbpKlappe.SuspendLayout();
            this.pnlKlappeEdit.SuspendLayout();
            this.tbpFotoAnpassung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxKinoposter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBeispiele)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbnNeu,
            this.tbnOeffnen,
            this.tbnSpeichern,
            this.toolStripSeparator4,
            this.tbnJpgExport,
            this.toolStripSeparator3,
            this.lblZoom,
            this.cbxZoom,
            this.toolStripSeparator2,
            this.hilfeToolStripButton,
            this.toolStripSeparator1});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip.TabIndex = 6;
            this.toolStrip.Text = "toolStrip1";
            // 
            // tbnNeu
            // 
            this.tbnNeu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbnNeu.Image = ((System.Drawing.Image)(resources.GetObject("tbnNeu.Image")));
            this.tbnNeu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbnNeu.Name = "tbnNeu";
            this.tbnNeu.Size = new System.Drawing.Size(23, 22);
            this.tbnNeu.Text = "&Neu";
            this.tbnNeu.Click += new System.EventHandler(this.tbnNeu_Click);
            // 
            // tbnOeffnen
            // 
            this.tbnOeffnen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbnOeffnen.Image = ((System.Drawing.Image)(resources.GetObject("tbnOeffnen.Image")));
            this.tbnOeffnen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbnOeffnen.Name = "tbnOeffnen";
            this.tbnOeffnen.Size = new System.Drawing.Size(23, 22);
            this.tbnOeffnen.Text = "Ö&ffnen";
            this.tbnOeffnen.Click += new System.EventHandler(this.tbnOeffnen_Click);
            // 
            // tbnSpeichern
            // 
            this.tbnSpeichern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbnSpeichern.Image = ((System.Drawing.Image)(resources.GetObject("tbnSpeichern.Image")));
            this.tbnSpeichern.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbnSpeichern.Name = "tbnSpeichern";
            this.tbnSpeichern.Size = new System.Drawing.Size(23, 22);
            this.tbnSpeichern.Text = "&Speichern";
            this.tbnSpeichern.Click += new System.EventHandler(this.tbnSpeichern_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // tbnJpgExport
            // 
            this.tbnJpgExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbnJpgExport.Image = ((System.Drawing.Image)(resources.GetObject("tbnJpgExport.Image")));
            this.tbnJpgExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbnJpgExport.Name = "tbnJpgExport";
            this.tbnJpgExport.Size = new System.Drawing.Size(23, 22);
            this.tbnJpgExport.Text = "Export";
            this.tbnJpgExport.ToolTipText = "Posterbild exportieren";
            this.tbnJpgExport.Click += new System.EventHandler(this.tbnJpgExport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // lblZoom
            // 
            this.lblZoom.Name = "lblZoom";
            this.lblZoom.Size = new System.Drawing.Size(42, 22);
            this.lblZoom.Text = "Zoom:";
            // 
            // cbxZoom
            // 
            this.cbxZoom.Items.AddRange(new object[] {
            "100 %",
            "150 %",
            "200 %",
            "300 %",
            "400 %",
            "600 %",
            "800 %"});
            this.cbxZoom.Name = "cbxZoom";
            this.cbxZoom.Size = new System.Drawing.Size(80, 25);
            this.cbxZoom.Text = "100 %";
            this.cbxZoom.TextChanged += new System.EventHandler(this.cbxZoom_TextChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // hilfeToolStripButton
            // 
            this.hilfeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.hilfeToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("hilfeToolStripButton.Image")));
            this.hilfeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.hilfeToolStripButton.Name = "hilfeToolStripButton";
            this.hilfeToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.hilfeToolStripButton.Text = "Hi&lfe";
            this.hilfeToolStripButton.Click += new System.EventHandler(this.hilfeToolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.hilfeToolStripMenuItem,
            this.ueberKinoposterToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip.TabIndex = 7;
            this.menuStrip.Text = "menuStrip1";
            this.menuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip_ItemClicked);
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniNeu,
            this.mniOeffnen,
            this.mniSpeichern,
            this.mniSpeichernUnter,
            this.toolStripSeparator5,
            this.mniJpgExport,
            this.toolStripSeparator6,
            this.mniSchliessen});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            this.dateiToolStripMenuItem.Click += new System.EventHandler(this.dateiToolStripMenuItem_Click);
            // 
            // mniNeu
            // 
            this.mniNeu.Name = "mniNeu";
            this.mniNeu.Size = new System.Drawing.Size(199, 22);
            this.mniNeu.Text = "&Neu";
            this.mniNeu.Click += new System.EventHandler(this.tbnNeu_Click);
            // 
            // mniOeffnen
            // 
            this.mniOeffnen.Name = "mniOeffnen";
            this.mniOeffnen.Size = new System.Drawing.Size(199, 22);
            this.mniOeffnen.Text = "Ö&ffnen...";
            this.mniOeffnen.Click += new System.EventHandler(this.tbnOeffnen_Click);
            // 
            // mniSpeichern
            // 
            this.mniSpeichern.Name = "mniSpeichern";
            this.mniSpeichern.Size = new System.Drawing.Size(199, 22);
            this.mniSpeichern.Text = "&Speichern";
            this.mniSpeichern.Click += new System.EventHandler(this.tbnSpeichern_Click);
            // 
            // mniSpeichernUnter
            // 
            this.mniSpeichernUnter.Name = "mniSpeichernUnter";
            this.mniSpeichernUnter.Size = new System.Drawing.Size(199, 22);
            this.mniSpeichernUnter.Text = "Speichern &unter...";
            this.mniSpeichernUnter.Click += new System.EventHandler(this.mniSpeichernUnter_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(196, 6);
            // 
            // mniJpgExport
            // 
            this.mniJpgExport.Name = "mniJpgExport";
            this.mniJpgExport.Size = new System.Drawing.Size(199, 22);
            this.mniJpgExport.Text = "Posterbild exportieren...";
            this.mniJpgExport.Click += new System.EventHandler(this.tbnJpgExport_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(196, 6);
            // 
            // mniSchliessen
            // 
            this.mniSchliessen.Name = "mniSchliessen";
            this.mniSchliessen.Size = new System.Drawing.Size(199, 22);
            this.mniSchliessen.Text = "S&chließen";
            this.mniSchliessen.Click += new System.EventHandler(this.mniBeenden_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniHilfe});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.hilfeToolStripMenuItem.Text = "Hilfe";
            // 
            // mniHilfe
            // 
            this.mniHilfe.Name = "mniHilfe";
            this.mniHilfe.Size = new System.Drawing.Size(99, 22);
            this.mniHilfe.Text = "&Hilfe";
            this.mniHilfe.Click += new System.EventHandler(this.mniHilfe_Click);
            // 
            // ueberKinoposterToolStripMenuItem
            // 
            this.ueberKinoposterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniLizenzEingeben,
            this.mniLizenzAnfordern,
            this.toolStripSeparator9,
            this.mniInfo});
            this.ueberKinoposterToolStripMenuItem.Name = "ueberKinoposterToolStripMenuItem";
            this.ueberKinoposterToolStripMenuItem.Size = new System.Drawing.Size(104, 20);
            this.ueberKinoposterToolStripMenuItem.Text = "Über Kinoposter";
            // 
            // mniLizenzEingeben
            // 
            this.mniLizenzEingeben.Name = "mniLizenzEingeben";
            this.mniLizenzEingeben.Size = new System.Drawing.Size(217, 22);
            this.mniLizenzEingeben.Text = "Lizenzschlüssel eingeben...";
            this.mniLizenzEingeben.Click += new System.EventHandler(this.mniLizenzEingeben_Click);
            // 
            // mniLizenzAnfordern
            // 
            this.mniLizenzAnfordern.Name = "mniLizenzAnfordern";
            this.mniLizenzAnfordern.Size = new System.Drawing.Size(217, 22);
            this.mniLizenzAnfordern.Text = "Lizenzschlüssel anfordern...";
            this.mniLizenzAnfordern.Click += new System.EventHandler(this.mniLizenzAnfordern_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(214, 6);
            // 
            // mniInfo
            // 
            this.mniInfo.Name = "mniInfo";
            this.mniInfo.Size = new System.Drawing.Size(217, 22);
            this.mniInfo.Text = "Inf&o";
            this.mniInfo.Click += new System.EventHandler(this.mniInfo_Click);
            // 
            // cmsPoster
            // 
            this.cmsPoster.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mniFotoLoeschen});
            this.cmsPoster.Name = "cmsPoster";
            this.cmsPoster.Size = new System.Drawing.Size(143, 26);
            this.cmsPoster.Opening += new System.ComponentModel.CancelEventHandler(this.cmsPoster_Opening);
            // 
            // mniFotoLoeschen
            // 
            this.mniFotoLoeschen.Name = "mniFotoLoeschen";
            this.mniFotoLoeschen.Size = new System.Drawing.Size(142, 22);
            this.mniFotoLoeschen.Text = "Foto löschen";
            this.mniFotoLoeschen.Click += new System.EventHandler(this.mniFotoLoeschen_Click);
            // 
            // tbcPosterdesign
            // 
            this.tbcPosterdesign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tbcPosterdesign.Controls.Add(this.tbpFotos);
            this.tbcPosterdesign.Controls.Add(this.tbpDesign);
            this.tbcPosterdesign.Controls.Add(this.tbpTexte);
            this.tbcPosterdesign.Controls.Add(this.tbpKlappe);
            this.tbcPosterdesign.Controls.Add(this.tbpFotoAnpassung);
            this.tbcPosterdesign.Location = new System.Drawing.Point(12, 63);
            this.tbcPosterdesign.Name = "tbcPosterdesign";
            this.tbcPosterdesign.SelectedIndex = 0;
            this.tbcPosterdesign.Size = new System.Drawing.Size(377, 521);
            this.tbcPosterdesign.TabIndex = 44;
            // 
            // tbpFotos
            // 
            this.tbpFotos.Controls.Add(this.flpFotoauswahl);
            this.tbpFotos.Location = new System.Drawing.Point(4, 22);
            this.tbpFotos.Name = "tbpFotos";
            this.tbpFotos.Padding = new System.Windows.Forms.Padding(3);
            this.tbpFotos.Size = new System.Drawing.Size(369, 495);
            this.tbpFotos.TabIndex = 0;
            this.tbpFotos.Text = "Fotos";
            this.tbpFotos.UseVisualStyleBackColor = true;
            // 
            // flpFotoauswahl
            // 
            this.flpFotoauswahl.AutoScroll = true;
            this.flpFotoauswahl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flpFotoauswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpFotoauswahl.Location = new System.Drawing.Point(3, 3);
            this.flpFotoauswahl.Name = "flpFotoauswahl";
            this.flpFotoauswahl.Size = new System.Drawing.Size(363, 489);
            this.flpFotoauswahl.TabIndex = 33;
            this.flpFotoauswahl.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.flpFotoauswahl_HelpRequested);
            // 
            // tbpDesign
            // 
            this.tbpDesign.Controls.Add(this.splitContainerDesign);
            this.tbpDesign.Location = new System.Drawing.Point(4, 22);
            this.tbpDesign.Name = "tbpDesign";
            this.tbpDesign.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDesign.Size = new System.Drawing.Size(369, 495);
            this.tbpDesign.TabIndex = 3;
            this.tbpDesign.Text = "Design";
            this.tbpDesign.UseVisualStyleBackColor = true;
            // 
            // splitContainerDesign
            // 
            this.splitContainerDesign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDesign.Location = new System.Drawing.Point(3, 3);
            this.splitContainerDesign.Name = "splitContainerDesign";
            this.splitContainerDesign.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerDesign.Panel1
            // 
            this.splitContainerDesign.Panel1.Controls.Add(this.ucTitelbildrahmen);
            this.splitContainerDesign.Panel1.Controls.Add(this.cbxNostalgieChamois);
            this.splitContainerDesign.Panel1.Controls.Add(this.ucFarbwaehlerHintergrund);
            this.splitContainerDesign.Panel1.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.splitContainerDesign_Panel1_HelpRequested);
            // 
            // splitContainerDesign.Panel2
            // 
            this.splitContainerDesign.Panel2.Controls.Add(this.ucFilmtitel);
            this.splitContainerDesign.Size = new System.Drawing.Size(363, 489);
            this.splitContainerDesign.SplitterDistance = 355;
            this.splitContainerDesign.TabIndex = 22;
            // 
            // ucTitelbildrahmen
            // 
            this.ucTitelbildrahmen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucTitelbildrahmen.Farbe = System.Drawing.SystemColors.Control;
            this.ucTitelbildrahmen.FarbeNach = System.Drawing.SystemColors.Control;
            this.ucTitelbildrahmen.FarbeVon = System.Drawing.SystemColors.Control;
            this.ucTitelbildrahmen.Farbverlauf = false;
            this.ucTitelbildrahmen.Location = new System.Drawing.Point(3, 158);
            this.ucTitelbildrahmen.Name = "ucTitelbildrahmen";
            this.ucTitelbildrahmen.RahmenID = 0;
            this.ucTitelbildrahmen.Size = new System.Drawing.Size(357, 194);
            this.ucTitelbildrahmen.TabIndex = 21;
            this.ucTitelbildrahmen.Changed += new System.EventHandler(this.ucTitelbildrahmen_Changed);
            this.ucTitelbildrahmen.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ucTitelbildrahmen_HelpRequested);
            // 
            // cbxNostalgieChamois
            // 
            this.cbxNostalgieChamois.AutoSize = true;
            this.cbxNostalgieChamois.Location = new System.Drawing.Point(16, 135);
            this.cbxNostalgieChamois.Name = "cbxNostalgieChamois";
            this.cbxNostalgieChamois.Size = new System.Drawing.Size(130, 17);
            this.cbxNostalgieChamois.TabIndex = 20;
            this.cbxNostalgieChamois.Text = "Nostalgiefoto chamois";
            this.cbxNostalgieChamois.UseVisualStyleBackColor = true;
            this.cbxNostalgieChamois.Click += new System.EventHandler(this.cbxNostalgieChamois_Click);
            this.cbxNostalgieChamois.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.cbxNostalgieChamois_HelpRequested);
            // 
            // ucFarbwaehlerHintergrund
            // 
            this.ucFarbwaehlerHintergrund.AllowDrop = true;
            this.ucFarbwaehlerHintergrund.Bild = null;
            this.ucFarbwaehlerHintergrund.BildTransparenz = 100;
            this.ucFarbwaehlerHintergrund.Farbe = System.Drawing.Color.Transparent;
            this.ucFarbwaehlerHintergrund.FarbeNach = System.Drawing.Color.Transparent;
            this.ucFarbwaehlerHintergrund.FarbeVon = System.Drawing.Color.Transparent;
            this.ucFarbwaehlerHintergrund.Farbverlauf = false;
            this.ucFarbwaehlerHintergrund.Location = new System.Drawing.Point(3, 3);
            this.ucFarbwaehlerHintergrund.Name = "ucFarbwaehlerHintergrund";
            this.ucFarbwaehlerHintergrund.Size = new System.Drawing.Size(357, 126);
            this.ucFarbwaehlerHintergrund.TabIndex = 19;
            this.ucFarbwaehlerHintergrund.Titel = "Hintergrund-Farbe";
            this.ucFarbwaehlerHintergrund.Changed += new System.EventHandler(this.HintergrundChanged);
            this.ucFarbwaehlerHintergrund.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ucFarbwaehlerHintergrund_HelpRequested);
            // 
            // ucFilmtitel
            // 
            this.ucFilmtitel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFilmtitel.FilmtitelID = 0;
            this.ucFilmtitel.Location = new System.Drawing.Point(0, 0);
            this.ucFilmtitel.Name = "ucFilmtitel";
            this.ucFilmtitel.Padding = new System.Windows.Forms.Padding(3);
            this.ucFilmtitel.Size = new System.Drawing.Size(363, 130);
            this.ucFilmtitel.TabIndex = 22;
            this.ucFilmtitel.Changed += new System.EventHandler(this.FilmtitelChanged);
            this.ucFilmtitel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ucFilmtitel_HelpRequested);
            // 
            // tbpTexte
            // 
            this.tbpTexte.Controls.Add(this.flpTexteEdit);
            this.tbpTexte.Controls.Add(this.pnlPosterEdit);
            this.tbpTexte.Location = new System.Drawing.Point(4, 22);
            this.tbpTexte.Name = "tbpTexte";
            this.tbpTexte.Padding = new System.Windows.Forms.Padding(3);
            this.tbpTexte.Size = new System.Drawing.Size(369, 495);
            this.tbpTexte.TabIndex = 1;
            this.tbpTexte.Text = "Texte";
            this.tbpTexte.UseVisualStyleBackColor = true;
            // 
            // flpTexteEdit
            // 
            this.flpTexteEdit.AutoScroll = true;
            this.flpTexteEdit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flpTexteEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpTexteEdit.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpTexteEdit.Location = new System.Drawing.Point(3, 97);
            this.flpTexteEdit.Name = "flpTexteEdit";
            this.flpTexteEdit.Size = new System.Drawing.Size(363, 395);
            this.flpTexteEdit.TabIndex = 2;
            // 
            // pnlPosterEdit
            // 
            this.pnlPosterEdit.Controls.Add(this.rbnDauervorstellung);
            this.pnlPosterEdit.Controls.Add(this.rbnLichtspielhaus);
            this.pnlPosterEdit.Controls.Add(this.rbnKinostart);
            this.pnlPosterEdit.Controls.Add(this.rbnOrt);
            this.pnlPosterEdit.Controls.Add(this.rbnPosterSlogan);
            this.pnlPosterEdit.Controls.Add(this.rbnObjektname);
            this.pnlPosterEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPosterEdit.Location = new System.Drawing.Point(3, 3);
            this.pnlPosterEdit.Name = "pnlPosterEdit";
            this.pnlPosterEdit.Size = new System.Drawing.Size(363, 94);
            this.pnlPosterEdit.TabIndex = 1;
            this.pnlPosterEdit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pnlPosterEdit_HelpRequested);
            // 
            // rbnDauervorstellung
            // 
            this.rbnDauervorstellung.AutoSize = true;
            this.rbnDauervorstellung.Location = new System.Drawing.Point(185, 60);
            this.rbnDauervorstellung.Name = "rbnDauervorstellung";
            this.rbnDauervorstellung.Size = new System.Drawing.Size(105, 17);
            this.rbnDauervorstellung.TabIndex = 5;
            this.rbnDauervorstellung.TabStop = true;
            this.rbnDauervorstellung.Text = "Dauervorstellung";
            this.rbnDauervorstellung.UseVisualStyleBackColor = true;
            this.rbnDauervorstellung.Click += new System.EventHandler(this.rbnDauervorstellung_Click);
            // 
            // rbnLichtspielhaus
            // 
            this.rbnLichtspielhaus.AutoSize = true;
            this.rbnLichtspielhaus.Location = new System.Drawing.Point(185, 14);
            this.rbnLichtspielhaus.Name = "rbnLichtspielhaus";
            this.rbnLichtspielhaus.Size = new System.Drawing.Size(92, 17);
            this.rbnLichtspielhaus.TabIndex = 3;
            this.rbnLichtspielhaus.TabStop = true;
            this.rbnLichtspielhaus.Text = "Lichtspielhaus";
            this.rbnLichtspielhaus.UseVisualStyleBackColor = true;
            this.rbnLichtspielhaus.Click += new System.EventHandler(this.rbnLichtspielhaus_Click);
            // 
            // rbnKinostart
            // 
            this.rbnKinostart.AutoSize = true;
            this.rbnKinostart.Location = new System.Drawing.Point(14, 60);
            this.rbnKinostart.Name = "rbnKinostart";
            this.rbnKinostart.Size = new System.Drawing.Size(66, 17);
            this.rbnKinostart.TabIndex = 2;
            this.rbnKinostart.TabStop = true;
            this.rbnKinostart.Text = "Kinostart";
            this.rbnKinostart.UseVisualStyleBackColor = true;
            this.rbnKinostart.Click += new System.EventHandler(this.rbnKinostart_Click);
            // 
            // rbnOrt
            // 
            this.rbnOrt.AutoSize = true;
            this.rbnOrt.Location = new System.Drawing.Point(185, 37);
            this.rbnOrt.Name = "rbnOrt";
            this.rbnOrt.Size = new System.Drawing.Size(39, 17);
            this.rbnOrt.TabIndex = 4;
            this.rbnOrt.Text = "Ort";
            this.rbnOrt.UseVisualStyleBackColor = true;
            this.rbnOrt.Click += new System.EventHandler(this.rbnOrt_Click);
            // 
            // rbnPosterSlogan
            // 
            this.rbnPosterSlogan.AutoSize = true;
            this.rbnPosterSlogan.Location = new System.Drawing.Point(14, 37);
            this.rbnPosterSlogan.Name = "rbnPosterSlogan";
            this.rbnPosterSlogan.Size = new System.Drawing.Size(58, 17);
            this.rbnPosterSlogan.TabIndex = 1;
            this.rbnPosterSlogan.Text = "Slogan";
            this.rbnPosterSlogan.UseVisualStyleBackColor = true;
            this.rbnPosterSlogan.Click += new System.EventHandler(this.rbnPosterSlogan_Click);
            // 
            // rbnObjektname
            // 
            this.rbnObjektname.AutoSize = true;
            this.rbnObjektname.Location = new System.Drawing.Point(14, 14);
            this.rbnObjektname.Name = "rbnObjektname";
            this.rbnObjektname.Size = new System.Drawing.Size(128, 17);
            this.rbnObjektname.TabIndex = 0;
            this.rbnObjektname.Text = "Name / Thema / Titel";
            this.rbnObjektname.UseVisualStyleBackColor = true;
            this.rbnObjektname.Click += new System.EventHandler(this.rbnObjektname_Click);
            // 
            // tbpKlappe
            // 
            this.tbpKlappe.Controls.Add(this.flpKlappeEdit);
            this.tbpKlappe.Controls.Add(this.pnlKlappeEdit);
            this.tbpKlappe.Location = new System.Drawing.Point(4, 22);
            this.tbpKlappe.Name = "tbpKlappe";
            this.tbpKlappe.Padding = new System.Windows.Forms.Padding(3);
            this.tbpKlappe.Size = new System.Drawing.Size(369, 495);
            this.tbpKlappe.TabIndex = 2;
            this.tbpKlappe.Text = "Klappe";
            this.tbpKlappe.UseVisualStyleBackColor = true;
            // 
            // flpKlappeEdit
            // 
            this.flpKlappeEdit.AutoScroll = true;
            this.flpKlappeEdit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flpKlappeEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpKlappeEdit.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpKlappeEdit.Location = new System.Drawing.Point(3, 66);
            this.flpKlappeEdit.Name = "flpKlappeEdit";
            this.flpKlappeEdit.Size = new System.Drawing.Size(363, 426);
            this.flpKlappeEdit.TabIndex = 15;
            this.flpKlappeEdit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.flpKlappeEdit_HelpRequested);
            // 
            // pnlKlappeEdit
            // 
            this.pnlKlappeEdit.Controls.Add(this.rbnFreitextWidmung);
            this.pnlKlappeEdit.Controls.Add(this.rbnKlappenSlogan);
            this.pnlKlappeEdit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlKlappeEdit.Location = new System.Drawing.Point(3, 3);
            this.pnlKlappeEdit.Name = "pnlKlappeEdit";
            this.pnlKlappeEdit.Size = new System.Drawing.Size(363, 63);
            this.pnlKlappeEdit.TabIndex = 14;
            this.pnlKlappeEdit.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.pnlKlappeEdit_HelpRequested);
            // 
            // rbnFreitextWidmung
            // 
            this.rbnFreitextWidmung.AutoSize = true;
            this.rbnFreitextWidmung.Location = new System.Drawing.Point(12, 35);
            this.rbnFreitextWidmung.Name = "rbnFreitextWidmung";
            this.rbnFreitextWidmung.Size = new System.Drawing.Size(115, 17);
            this.rbnFreitextWidmung.TabIndex = 17;
            this.rbnFreitextWidmung.TabStop = true;
            this.rbnFreitextWidmung.Text = "Freitext / Widmung";
            this.rbnFreitextWidmung.UseVisualStyleBackColor = true;
            this.rbnFreitextWidmung.Click += new System.EventHandler(this.rbnFreitextWidmung_Click);
            // 
            // rbnKlappenSlogan
            // 
            this.rbnKlappenSlogan.AutoSize = true;
            this.rbnKlappenSlogan.Location = new System.Drawing.Point(12, 12);
            this.rbnKlappenSlogan.Name = "rbnKlappenSlogan";
            this.rbnKlappenSlogan.Size = new System.Drawing.Size(58, 17);
            this.rbnKlappenSlogan.TabIndex = 16;
            this.rbnKlappenSlogan.TabStop = true;
            this.rbnKlappenSlogan.Text = "Slogan";
            this.rbnKlappenSlogan.UseVisualStyleBackColor = true;
            this.rbnKlappenSlogan.Click += new System.EventHandler(this.rbnKlappenSlogan_Click);
            // 
            // tbpFotoAnpassung
            // 
            this.tbpFotoAnpassung.Controls.Add(this.ucFotoTransform);
            this.tbpFotoAnpassung.Location = new System.Drawing.Point(4, 22);
            this.tbpFotoAnpassung.Name = "tbpFotoAnpassung";
            this.tbpFotoAnpassung.Padding = new System.Windows.Forms.Padding(3);
            this.tbpFotoAnpassung.Size = new System.Drawing.Size(369, 495);
            this.tbpFotoAnpassung.TabIndex = 5;
            this.tbpFotoAnpassung.Text = "Foto anpassen";
            this.tbpFotoAnpassung.UseVisualStyleBackColor = true;
            // 
            // ucFotoTransform
            // 
            this.ucFotoTransform.EditPosterFoto = null;
            this.ucFotoTransform.Location = new System.Drawing.Point(6, 6);
            this.ucFotoTransform.Name = "ucFotoTransform";
            this.ucFotoTransform.Size = new System.Drawing.Size(357, 203);
            this.ucFotoTransform.TabIndex = 0;
            this.ucFotoTransform.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ucFotoTransform_HelpRequested);
            // 
            // ofdProjekt
            // 
            this.ofdProjekt.DefaultExt = "kpt";
            this.ofdProjekt.Filter = "Kinoposter|*.kpt";
            this.ofdProjekt.Title = "Kinoposter öffnen";
            // 
            // sfdProjekt
            // 
            this.sfdProjekt.Filter = "Kinoposter|*.kpt";
            this.sfdProjekt.Title = "Kinoposter speichern";
            // 
            // sfdJpgExport
            // 
            this.sfdJpgExport.DefaultExt = "jpg";
            this.sfdJpgExport.Filter = "JPG-Datei|*.jpg";
            this.sfdJpgExport.Title = "Poster als JPG-Datei exportieren";
            // 
            // pbxKinoposter
            // 
            this.pbxKinoposter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxKinoposter.Image = global::Kinoposter.Properties.Resources.kinopostertitel;
            this.pbxKinoposter.Location = new System.Drawing.Point(388, 52);
            this.pbxKinoposter.Name = "pbxKinoposter";
            this.pbxKinoposter.Size = new System.Drawing.Size(317, 61);
            this.pbxKinoposter.TabIndex = 45;
            this.pbxKinoposter.TabStop = false;
            this.pbxKinoposter.Click += new System.EventHandler(this.pbxBeispiele_Click);
            // 
            // pbxBeispiele
            // 
            this.pbxBeispiele.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.pbxBeispiele.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbxBeispiele.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxBeispiele.Location = new System.Drawing.Point(722, 52);
            this.pbxBeispiele.Name = "pbxBeispiele";
            this.pbxBeispiele.Size = new System.Drawing.Size(270, 528);
            this.pbxBeispiele.TabIndex = 46;
            this.pbxBeispiele.TabStop = false;
            this.pbxBeispiele.Click += new System.EventHandler(this.pbxBeispiele_Click);
            this.pbxBeispiele.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbxBeispiele_MouseMove);
            // 
            // pnlPoster
            // 
            this.pnlPoster.BackColor = System.Drawing.Color.Silver;
            this.pnlPoster.ContextMenuStrip = this.cmsPoster;
            this.pnlPoster.Location = new System.Drawing.Point(391, 119);
            this.pnlPoster.Name = "pnlPoster";
            this.pnlPoster.Size = new System.Drawing.Size(314, 465);
            this.pnlPoster.TabIndex = 47;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(1000, 609);
            this.Controls.Add(this.pnlPoster);
            this.Controls.Add(this.pbxBeispiele);
            this.Controls.Add(this.pbxKinoposter);
            this.Controls.Add(this.tbcPosterdesign);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.DoubleBuffered = true;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(1008, 643);
            this.Name = "frmMain";
            this.Text = "Kinoposter";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.SizeChanged += new System.EventHandler(this.frmMain_SizeChanged);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseClick);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.cmsPoster.ResumeLayout(false);
            this.tbcPosterdesign.ResumeLayout(false);
            this.tbpFotos.ResumeLayout(false);
            this.tbpDesign.ResumeLayout(false);
            this.splitContainerDesign.Panel1.ResumeLayout(false);
            this.splitContainerDesign.Panel1.PerformLayout();
            this.splitContainerDesign.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerDesign)).EndInit();
            this.splitContainerDesign.ResumeLayout(false);
            this.tbpTexte.ResumeLayout(false);
            this.pnlPosterEdit.ResumeLayout(false);
            this.pnlPosterEdit.PerformLayout();
            this.tbpKlappe.ResumeLayout(false);
            this.pnlKlappeEdit.ResumeLayout(false);
            this.pnlKlappeEdit.PerformLayout();
            this.tbpFotoAnpassung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxKinoposter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBeispiele)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private ToolStrip toolStrip;
        private MenuStrip menuStrip;
        private ToolStripMenuItem dateiToolStripMenuItem;
        private ToolStripMenuItem mniSchliessen;
        private ToolStripLabel lblZoom;
        private ToolStripComboBox cbxZoom;
        private ToolStripSeparator toolStripSeparator2;
        private TabControl tbcPosterdesign;
        private TabPage tbpFotos;
        private TabPage tbpTexte;
        private FlowLayoutPanel flpFotoauswahl;
        private Panel pnlPosterEdit;
        private FlowLayoutPanel flpTexteEdit;
        private ToolStripButton tbnNeu;
        private ToolStripButton tbnOeffnen;
        private ToolStripButton tbnSpeichern;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton hilfeToolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private TabPage tbpKlappe;
        private TabPage tbpDesign;
        private Panel pnlKlappeEdit;
        private FlowLayoutPanel flpKlappeEdit;
        private RadioButton rbnOrt;
        private RadioButton rbnPosterSlogan;
        private RadioButton rbnObjektname;
        private RadioButton rbnFreitextWidmung;
        private RadioButton rbnKlappenSlogan;
        private TabPage tbpFotoAnpassung;
        private UCFotoTransform ucFotoTransform;
        private OpenFileDialog ofdProjekt;
        private SaveFileDialog sfdProjekt;
        private ToolStripMenuItem mniNeu;
        private ToolStripMenuItem mniOeffnen;
        private ToolStripMenuItem mniSpeichern;
        private ToolStripMenuItem mniSpeichernUnter;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbnJpgExport;
        private ToolStripMenuItem mniJpgExport;
        private ToolStripSeparator toolStripSeparator6;
        private SaveFileDialog sfdJpgExport;
        private ToolStripMenuItem hilfeToolStripMenuItem;
        private ToolStripMenuItem mniHilfe;
        private RadioButton rbnDauervorstellung;
        private RadioButton rbnLichtspielhaus;
        private RadioButton rbnKinostart;
        private SplitContainer splitContainerDesign;
        private UCTitelbildrahmen ucTitelbildrahmen;
        private CheckBox cbxNostalgieChamois;
        private UCHintergrund ucFarbwaehlerHintergrund;
        private UCFilmtitel ucFilmtitel;
        private PictureBox pbxKinoposter;
        private PictureBox pbxBeispiele;
        private ContextMenuStrip cmsPoster;
        private ToolStripMenuItem mniFotoLoeschen;
        private ImagePanel pnlPoster;
        private ToolStripMenuItem ueberKinoposterToolStripMenuItem;
        private ToolStripMenuItem mniLizenzEingeben;
        private ToolStripMenuItem mniLizenzAnfordern;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem mniInfo;
    }
}
