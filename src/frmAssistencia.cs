using Atualizacao;
using ConexaoRemota.Negocio;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ConexaoRemota
{
	public partial class frmAssistencia : Form
	{
		private Cliente.TarefaAdicao _captura;
		private bool _AtivouPrimeiraVez = false;

		private MouseEventArgs _UltimaPosicao = null;
		private MouseEventArgs _UltimaPosicaoEnviada = null;

		private bool _ShiftPressionado = false;
		private bool _ControlPressionado = false;
		private bool _AltPressionado = false;

		private int _contador = 0;
		private DateTime _momento10 = DateTime.Now;
		private double _diferenca10 = 0;

		public Negocio.Cliente Cliente { get; set; }
		public frmAssistencia()
		{
			InitializeComponent();

			Atualizacao.Estilo.TemaEscuroDefinir(this);
		}
		private void frmAssistencia_Load(object sender, EventArgs e)
		{
			// MouseWheel is not exposed in the designer, so it is attached here.
			picVisualizacao.MouseWheel += PicVisualizacao_MouseWheel;
		}

		private void PicVisualizacao_MouseWheel(object sender, MouseEventArgs e)
		{
			mouseComandoEnviar(e, false);
		}

		private void frmAssistencia_Activated(object sender, EventArgs e)
		{
			// Capture starts only on the first activation; later focus changes must not add
			// another task.
			if (_AtivouPrimeiraVez)
				return;
			_AtivouPrimeiraVez = true;

			_captura = Cliente.TarefaUnitariaAdicionar("SCR3", null);
			tmrAssistencia.Enabled = true;
		}

		public Image Visualizacao
		{
			get { return picVisualizacao.Image; }
			set
			{
				_contador++;

				var momento = DateTime.Now;
				if (_contador % 10 == 0)
				{
					_diferenca10 = (momento - _momento10).TotalMilliseconds;
					_momento10 = momento;
				}
				// Rate is taken over the last 10 frames; _diferenca10 is 0 until the tenth frame,
				// which makes the first readings infinite. A 500 ms span for 10 frames shows
				// 20.000 FPS.
				Text = (1 / (_diferenca10 / 1000 / 10)).ToString("0.000") + " FPS" + (picVisualizacao.Image == value ? " (REPETIU)" : "");

				// The previous frame is disposed before the new one is set; if the same instance
				// is passed again it is disposed while being shown.
				if (picVisualizacao.Image != null)
					picVisualizacao.Image.Dispose();

				picVisualizacao.Image = value;
			}
		}


		private void frmAssistencia_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Assumes Activated has run; if the form closes before that, _captura is null.
			Cliente.CapturaInterromper(_captura.Tarefa);
		}

		private void mouseComandoEnviar(MouseEventArgs MouseEvento, bool Cima, bool Ocorrencia1Limitar = false)
		{
			if (picVisualizacao.Image == null)
				return;

			var aspectoControle = (double)picVisualizacao.Width / picVisualizacao.Height;
			var aspectoImagem = (double)picVisualizacao.Image.Width / picVisualizacao.Image.Height;

			// PictureBox uses Zoom, so the image is letterboxed: it fills the height when the
			// control is wider than the image's aspect, else the width.
			double larguraImagem, alturaImagem;
			if (aspectoControle > aspectoImagem)
			{
				alturaImagem = picVisualizacao.Height;
				larguraImagem = (picVisualizacao.Height * aspectoImagem);
			}
			else
			{
				larguraImagem = picVisualizacao.Width;
				alturaImagem = (picVisualizacao.Width / aspectoImagem);
			}

			double diferencaLargura = larguraImagem - picVisualizacao.Width;
			double diferencaAltura = alturaImagem - picVisualizacao.Height;

			double mouseX = MouseEvento.X + diferencaLargura / 2;
			double mouseY = MouseEvento.Y + diferencaAltura / 2;

			// Fraction of the drawn image under the pointer, 0..1 on each axis. Example: control
			// 800x400, image 1600x1200 (aspect 1.33 < 2), so drawn 533x400 with 133 px bars each
			// side; a click at X=400 gives (400-133)/533 = 0.5.
			double percX = mouseX / larguraImagem;
			double percY = mouseY / alturaImagem;

			// Clicks on the letterbox bars fall outside the image and are dropped.
			if (percX < 0 || percX > 1 || percY < 0 || percY > 1)
				return;

			var comando = "M;" + TypeDescriptor.GetConverter(percX).ConvertToString(percX) + ";" + TypeDescriptor.GetConverter(percY).ConvertToString(percY) + ";" + TypeDescriptor.GetConverter(MouseEvento.Button).ConvertToString(MouseEvento.Button) + ";" + TypeDescriptor.GetConverter(Cima).ConvertToString(Cima) + ";" + TypeDescriptor.GetConverter(MouseEvento.Delta).ConvertToString(MouseEvento.Delta);
			interacaoEnviar(comando);
		}

		private void interacaoEnviar(string Comando)
		{
			Negocio.Cliente.JSONTarefaAtualizar(Cliente.ServicoRota.ServicoRota, _captura.Tarefa, adicionarJson: "adicionar: " + Comando);
		}

		private void picVisualizacao_MouseDown(object sender, MouseEventArgs e)
		{
			mouseComandoEnviar(e, false);
		}

		private void picVisualizacao_MouseMove(object sender, MouseEventArgs e)
		{
			// Moves are only recorded here; the timer sends the latest position every 500 ms, so
			// remote pointer updates are throttled.
			if (_UltimaPosicao != null && _UltimaPosicao.X == e.X && _UltimaPosicao.Y == e.Y)
				return;

			// A fresh object is stored so the reference comparison in the timer sees a change.
			// Button None and Delta -1 mark it as a plain move.
			_UltimaPosicao = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None, -1, e.X, e.Y, -1);
		}

		private void picVisualizacao_MouseUp(object sender, MouseEventArgs e)
		{
			mouseComandoEnviar(e, true);
		}

		private void frmAssistencia_KeyDown(object sender, KeyEventArgs e)
		{
			if (TeclasCombinacaoIgnorar(e, false))
				return;
			tecladoComandoEnviar(e);
		}

		private void redimensionar()
		{
			// Toggles between borderless maximized (full screen) and a sizable tool window.
			if (this.FormBorderStyle != FormBorderStyle.None)
			{
				this.FormBorderStyle = FormBorderStyle.None;
				this.WindowState = FormWindowState.Maximized;
			}
			else
			{
				this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
				this.WindowState = FormWindowState.Normal;
			}
		}

		private bool TeclasCombinacaoIgnorar(KeyEventArgs TecladoEvento, bool Cima)
		{
			return false;
		}

		private void frmAssistencia_KeyUp(object sender, KeyEventArgs e)
		{			
			if (TeclasCombinacaoIgnorar(e, true))
				return;
			tecladoComandoEnviar(e, true);
		}

		private void tecladoComandoEnviar(KeyEventArgs TecladoEvento, bool Cima = false)
		{
			// KeyData includes modifier flags, so Ctrl, Shift and Alt travel inside the key code.
			var comando = "T;" + ((int)TecladoEvento.KeyData).ToString() + ";" + TypeDescriptor.GetConverter(Cima).ConvertToString(Cima);
			interacaoEnviar(comando);
		}

		private void picOpcoes_Click(object sender, EventArgs e)
		{
			mnuOpcoes.Show(Cursor.Position);
		}

		private void mnuRedimensionar_Click(object sender, EventArgs e)
		{
			redimensionar();
		}

		private void mnuTeclaWindows_Click(object sender, EventArgs e)
		{
			// Windows key is sent as a press followed by a release.
			tecladoComandoEnviar(new KeyEventArgs(Keys.LWin));
			tecladoComandoEnviar(new KeyEventArgs(Keys.LWin), true);
		}

		private void mnuTeclaCtrlAltDel_Click(object sender, EventArgs e)
		{
		}

		private void tmrAssistencia_Tick(object sender, EventArgs e)
		{
			// Reference comparison: each new position is sent once.
			if (_UltimaPosicao != null && _UltimaPosicaoEnviada != _UltimaPosicao)
			{
				_UltimaPosicaoEnviada = _UltimaPosicao;

				mouseComandoEnviar(_UltimaPosicaoEnviada, true);
			}
		}

		private void mnuAreaTransfEnviar_Click(object sender, EventArgs e)
		{
			Cliente.TarefaAdicionar("TRANSF");
		}

		private void mnuAreaTransfReceber_Click(object sender, EventArgs e)
		{
			Cliente.TarefaAdicionar("TRANSF2");
		}
	}
}
