namespace ConexaoRemota
{
    partial class frmPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstServidores = new System.Windows.Forms.ListBox();
            this.tmrPrincipal = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lstServidores
            // 
            this.lstServidores.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstServidores.Location = new System.Drawing.Point(0, 0);
            this.lstServidores.Name = "lstServidores";
            this.lstServidores.Size = new System.Drawing.Size(384, 261);
            this.lstServidores.TabIndex = 0;
            this.lstServidores.DoubleClick += new System.EventHandler(this.lstServidores_DoubleClick);
            // 
            // tmrPrincipal
            // 
            this.tmrPrincipal.Interval = 100;
            this.tmrPrincipal.Tick += new System.EventHandler(this.tmrPrincipal_Tick);
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(384, 261);
            this.Controls.Add(this.lstServidores);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Conexão Remota";
            this.Load += new System.EventHandler(this.frmPrincipal_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox lstServidores;
        private System.Windows.Forms.Timer tmrPrincipal;
    }
}
