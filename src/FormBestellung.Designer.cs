namespace Kinoposter
{
    partial class FormBestellung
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
            this.lblHinweis = new System.Windows.Forms.Label();
            this.txtRegisterKey = new System.Windows.Forms.TextBox();
            this.btnSchliessen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHinweis
            // 
            this.lblHinweis.Location = new System.Drawing.Point(12, 12);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(296, 30);
            this.lblHinweis.TabIndex = 0;
            this.lblHinweis.Text = "Der Lizenzschlüssel wird für diesen Registrierschlüssel ausgestellt:";
            // 
            // txtRegisterKey
            // 
            this.txtRegisterKey.Location = new System.Drawing.Point(12, 46);
            this.txtRegisterKey.Name = "txtRegisterKey";
            this.txtRegisterKey.ReadOnly = true;
            this.txtRegisterKey.Size = new System.Drawing.Size(296, 20);
            this.txtRegisterKey.TabIndex = 1;
            // 
            // btnSchliessen
            // 
            this.btnSchliessen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSchliessen.Location = new System.Drawing.Point(233, 80);
            this.btnSchliessen.Name = "btnSchliessen";
            this.btnSchliessen.Size = new System.Drawing.Size(75, 23);
            this.btnSchliessen.TabIndex = 2;
            this.btnSchliessen.Text = "Schließen";
            this.btnSchliessen.UseVisualStyleBackColor = true;
            // 
            // FormBestellung
            // 
            this.AcceptButton = this.btnSchliessen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnSchliessen;
            this.ClientSize = new System.Drawing.Size(320, 115);
            this.Controls.Add(this.btnSchliessen);
            this.Controls.Add(this.txtRegisterKey);
            this.Controls.Add(this.lblHinweis);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBestellung";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lizenzschlüssel anfordern";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.TextBox txtRegisterKey;
        private System.Windows.Forms.Button btnSchliessen;
    }
}
