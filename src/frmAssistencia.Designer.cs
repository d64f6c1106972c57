namespace ConexaoRemota
{
	partial class frmAssistencia
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.PictureBox picVisualizacao;
		private System.Windows.Forms.PictureBox picOpcoes;
		private System.Windows.Forms.ContextMenuStrip mnuOpcoes;
		private System.Windows.Forms.ToolStripMenuItem mnuRedimensionar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem mnuTecla;
		private System.Windows.Forms.ToolStripMenuItem mnuTeclaWindows;
		private System.Windows.Forms.ToolStripMenuItem mnuTeclaCtrlAltDel;
		private System.Windows.Forms.Timer tmrAssistencia;
		private System.Windows.Forms.ToolStripMenuItem mnuAreaTransf;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem mnuAreaTransfEnviar;
		private System.Windows.Forms.ToolStripMenuItem mnuAreaTransfReceber;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAssistencia));
			this.picVisualizacao = new System.Windows.Forms.PictureBox();
			this.picOpcoes = new System.Windows.Forms.PictureBox();
			this.mnuOpcoes = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuRedimensionar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuAreaTransf = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuAreaTransfEnviar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAreaTransfReceber = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuTecla = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTeclaWindows = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTeclaCtrlAltDel = new System.Windows.Forms.ToolStripMenuItem();
			this.tmrAssistencia = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.picVisualizacao)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picOpcoes)).BeginInit();
			this.mnuOpcoes.SuspendLayout();
			this.SuspendLayout();
			// 
			// picVisualizacao
			// 
			this.picVisualizacao.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picVisualizacao.Location = new System.Drawing.Point(0, 0);
			this.picVisualizacao.Name = "picVisualizacao";
			this.picVisualizacao.Size = new System.Drawing.Size(576, 294);
			this.picVisualizacao.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picVisualizacao.TabIndex = 0;
			this.picVisualizacao.TabStop = false;
			this.picVisualizacao.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picVisualizacao_MouseDown);
			this.picVisualizacao.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picVisualizacao_MouseMove);
			this.picVisualizacao.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picVisualizacao_MouseUp);
			// 
			// picOpcoes
			// 
			this.picOpcoes.BackColor = System.Drawing.Color.Transparent;
			this.picOpcoes.Image = ((System.Drawing.Image)(resources.GetObject("picOpcoes.Image")));
			this.picOpcoes.Location = new System.Drawing.Point(0, 0);
			this.picOpcoes.Name = "picOpcoes";
			this.picOpcoes.Size = new System.Drawing.Size(16, 16);
			this.picOpcoes.TabIndex = 1;
			this.picOpcoes.TabStop = false;
			this.picOpcoes.Click += new System.EventHandler(this.picOpcoes_Click);
			// 
			// mnuOpcoes
			// 
			this.mnuOpcoes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRedimensionar,
            this.toolStripMenuItem1,
            this.mnuAreaTransf,
            this.toolStripMenuItem2,
            this.mnuTecla});
			this.mnuOpcoes.Name = "mnuOpcoes";
			this.mnuOpcoes.Size = new System.Drawing.Size(186, 82);
			// 
			// mnuRedimensionar
			// 
			this.mnuRedimensionar.Name = "mnuRedimensionar";
			this.mnuRedimensionar.Size = new System.Drawing.Size(185, 22);
			this.mnuRedimensionar.Text = "&Redimensionar";
			this.mnuRedimensionar.Click += new System.EventHandler(this.mnuRedimensionar_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuAreaTransf
			// 
			this.mnuAreaTransf.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3,
            this.mnuAreaTransfEnviar,
            this.mnuAreaTransfReceber});
			this.mnuAreaTransf.Name = "mnuAreaTransf";
			this.mnuAreaTransf.Size = new System.Drawing.Size(185, 22);
			this.mnuAreaTransf.Text = "&Área de transferência";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(225, 6);
			// 
			// mnuAreaTransfEnviar
			// 
			this.mnuAreaTransfEnviar.Name = "mnuAreaTransfEnviar";
			this.mnuAreaTransfEnviar.Size = new System.Drawing.Size(228, 22);
			this.mnuAreaTransfEnviar.Text = "Enviar &área de transferência";
			this.mnuAreaTransfEnviar.Click += new System.EventHandler(this.mnuAreaTransfEnviar_Click);
			// 
			// mnuAreaTransfReceber
			// 
			this.mnuAreaTransfReceber.Name = "mnuAreaTransfReceber";
			this.mnuAreaTransfReceber.Size = new System.Drawing.Size(228, 22);
			this.mnuAreaTransfReceber.Text = "Receber &área de transferência";
			this.mnuAreaTransfReceber.Click += new System.EventHandler(this.mnuAreaTransfReceber_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(182, 6);
			// 
			// mnuTecla
			// 
			this.mnuTecla.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTeclaWindows,
            this.mnuTeclaCtrlAltDel});
			this.mnuTecla.Name = "mnuTecla";
			this.mnuTecla.Size = new System.Drawing.Size(185, 22);
			this.mnuTecla.Text = "Enviar &teclas";
			// 
			// mnuTeclaWindows
			// 
			this.mnuTeclaWindows.Name = "mnuTeclaWindows";
			this.mnuTeclaWindows.Size = new System.Drawing.Size(153, 22);
			this.mnuTeclaWindows.Text = "&Windows";
			this.mnuTeclaWindows.Click += new System.EventHandler(this.mnuTeclaWindows_Click);
			// 
			// mnuTeclaCtrlAltDel
			// 
			this.mnuTeclaCtrlAltDel.Name = "mnuTeclaCtrlAltDel";
			this.mnuTeclaCtrlAltDel.Size = new System.Drawing.Size(153, 22);
			this.mnuTeclaCtrlAltDel.Text = "&Ctrl + Alt + Del";
			this.mnuTeclaCtrlAltDel.Visible = false;
			this.mnuTeclaCtrlAltDel.Click += new System.EventHandler(this.mnuTeclaCtrlAltDel_Click);
			// 
			// tmrAssistencia
			// 
			this.tmrAssistencia.Interval = 500;
			this.tmrAssistencia.Tick += new System.EventHandler(this.tmrAssistencia_Tick);
			// 
			// frmAssistencia
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(576, 294);
			this.Controls.Add(this.picOpcoes);
			this.Controls.Add(this.picVisualizacao);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(592, 333);
			this.Name = "frmAssistencia";
			this.Text = "Assistência Remota";
			this.Activated += new System.EventHandler(this.frmAssistencia_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAssistencia_FormClosing);
			this.Load += new System.EventHandler(this.frmAssistencia_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAssistencia_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAssistencia_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.picVisualizacao)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picOpcoes)).EndInit();
			this.mnuOpcoes.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
