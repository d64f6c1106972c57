using ConexaoRemota.Negocio;
using ConexaoRemota.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;
namespace ConexaoRemota
{
    public partial class frmPrincipal : Form
    {
        private readonly string _servidorChave;
        private Servidor _servidor;
        private readonly List<frmAssistencia> _assistencias = new List<frmAssistencia>();

        // Null in server-only mode: the window then only serves.
        public Servidor.ConexaoDados ServicoRota { get; set; }
        public Tuple<string, string> UsuarioSenha { get; set; }

        public frmPrincipal(string servidorChave)
        {
            InitializeComponent();
            Atualizacao.Estilo.TemaEscuroDefinir(this);
            _servidorChave = servidorChave;
            Text = servidorChave;
        }

        private void frmPrincipal_Load(object sender, EventArgs e)
        {
            _servidor = new Servidor(_servidorChave, ServicoRota ?? new Servidor.ConexaoDados() { ServicoRota = Settings.Default.ServicoRota });
            tmrPrincipal.Enabled = true;
        }

        private void tmrPrincipal_Tick(object sender, EventArgs e)
        {
            try
            {
                _servidor.Processar();
                if (ServicoRota == null)
                    return;
                var servidores = Cliente.JSONServidores(ServicoRota.ServicoRota, UsuarioSenha.Item1, UsuarioSenha.Item2);
                if (!servidores.SequenceEqual(lstServidores.Items.Cast<string>()))
                {
                    lstServidores.Items.Clear();
                    lstServidores.Items.AddRange(servidores.ToArray());
                }
                foreach (var assistencia in _assistencias.ToList())
                    assistencia.Cliente.TarefasResultadosObter(assistencia);
            }
            catch (WebException)
            {
                // The service is out of reach: the next tick tries again.
            }
        }

        private void lstServidores_DoubleClick(object sender, EventArgs e)
        {
            if (lstServidores.SelectedItem == null)
                return;
            var assistencia = new frmAssistencia() { Cliente = new Cliente() { ServicoRota = ServicoRota, ServidorChave = (string)lstServidores.SelectedItem } };
            assistencia.FormClosed += (s, a) => _assistencias.Remove(assistencia);
            _assistencias.Add(assistencia);
            assistencia.Show(this);
        }
    }
}
