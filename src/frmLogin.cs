/*
 * Login window that checks a user and password through Cliente.JSONLogin and, on success, opens
 * frmPrincipal modally and then closes itself. The Load handler picks the start path. Server-only
 * mode skips the check and opens the main form with the server key as the user. Prefilled
 * credentials log in at once, and under the debugger the credentials come from environment
 * variables. _servidorSomenteModo is set by the constructor and read only in Load.
 */
using ConexaoRemota.Negocio;
using ConexaoRemota.Properties;
using System;
using System.Diagnostics;
using System.Windows.Forms;
namespace ConexaoRemota
{
    public partial class frmLogin : Form
    {
        private bool _servidorSomenteModo = false;
        public frmLogin(bool servidorSomenteModo = false, string Usuario = null, string Senha = null)
        {
            InitializeComponent();
            Atualizacao.Estilo.TemaEscuroDefinir(this);
            _servidorSomenteModo = servidorSomenteModo;
            if (!string.IsNullOrEmpty(Usuario))
                txtUsuario.Text = Usuario;
            // Values prefilled here are what make frmLogin_Load try an automatic login.
            if (!string.IsNullOrEmpty(Senha))
                txtSenha.Text = Senha;
        }
        private void lnkSenhaAlterar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var confirmShow = !lblConfirmacao.Visible;
            // The step is the confirmation box height plus a 4 px gap. With a 21 px box each
            // toggle moves things 25 px, down when showing and up when hiding, so clicking twice
            // restores the layout.
            var alturaControlesIncremento = (txtConfirmacao.Height + 4);
            var alturaIncrementar = alturaControlesIncremento * (confirmShow ? 1 : -1);
            lblConfirmacao.Visible = confirmShow;
            txtConfirmacao.Visible = confirmShow;
            Height += alturaIncrementar;
            lnkSenhaAlterar.Top = lnkSenhaAlterar.Top + alturaIncrementar;
            btnEntrar.Top = btnEntrar.Top + alturaIncrementar;
        }
        //botão de login
        private void btnEntrar_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            var Client = new Cliente();
            bool login;
            if (!Debugger.IsAttached)
            {
                try
                {
                    // Outside the debugger, any failure of the login call is shown as a message,
                    // and the click ends with no form opened.
                    login = Cliente.JSONLogin(Client.ServicoRota.ServicoRota, txtUsuario.Text, txtSenha.Text);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                // Under the debugger the same call runs unguarded, so an exception stops in the
                // debugger instead of showing a message box.
                login = Cliente.JSONLogin(Client.ServicoRota.ServicoRota, txtUsuario.Text, txtSenha.Text);
            }
            if (login)
            {
                // Passes on the route object whose address was used for this login.
                abrir(Client.ServicoRota);
            }
            else
            {
                MessageBox.Show("Usuário e senha incorretos!", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtUsuario.Focus();
            }
        }
        private void abrir(Servidor.ConexaoDados ServicoRota = null)
        {
            var fPrincipal = new frmPrincipal(servidorChaveObter());
            fPrincipal.ServicoRota = ServicoRota;
            // The typed credentials are handed on as a pair, user first; in server-only mode the
            // user is the server key.
            fPrincipal.UsuarioSenha = new Tuple<string, string>(txtUsuario.Text, txtSenha.Text);
            Hide();
            // ShowDialog blocks until the main form closes. Close then ends this form, and because
            // it is the form given to Application.Run, that also ends the message loop.
            fPrincipal.ShowDialog(this);
            Close();
        }
        private string servidorChaveObter()
        {
            // A key with no dot gets domain, user and machine appended. For example, key "srv",
            // domain "CORP", user "u1" and machine "PC01" give "srv.CORP_u1_pc01". An empty key,
            // or one that already has a dot, is returned unchanged.
            var servidorChave = Settings.Default.ServidorChave;
            //nomes somente (para conveniencia)
            if (!string.IsNullOrEmpty(servidorChave) && !servidorChave.Contains("."))
            {
                //usa maquina/dominio
                servidorChave += "." + (Environment.UserDomainName != null ? Environment.UserDomainName + "_" : string.Empty) + (Environment.UserName != null ? Environment.UserName + "_" : string.Empty) + Environment.MachineName.ToLower();
            }
            return servidorChave;
        }

        private void frmLogin_Load(object sender, EventArgs e)
        {
            if (_servidorSomenteModo)
            {
                txtUsuario.Text = servidorChaveObter();
                // No login call is made here, and the main form opens with a null service route.
                abrir();
            }
            else
            if (!string.IsNullOrEmpty(txtUsuario.Text) && !string.IsNullOrEmpty(txtSenha.Text))
            {
                // Reuses the button handler, so a failed automatic login shows the same messages
                // and leaves this form open for another try.
                btnEntrar_Click(sender, e);
            }
            else
            if (Debugger.IsAttached)
            {
                // Under the debugger, the developer's credentials come from the environment, not the code.
                txtUsuario.Text = Environment.GetEnvironmentVariable("CONEXAOREMOTA_USUARIO");
                txtSenha.Text = Environment.GetEnvironmentVariable("CONEXAOREMOTA_SENHA");
                btnEntrar_Click(sender, e);
            }
        }
    }
}
