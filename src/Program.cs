/*
 * Starts the remote-connection program. On a plain launch with no debugger it first runs the
 * installer and may stop there. Otherwise the command line chooses among three paths: argument
 * processing by Servidor, an elevated server-only relaunch, or the login form. Instalar also
 * writes the first user configuration with the login typed at install time.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Atualizacao;
using ConexaoRemota.Properties;
using ConexaoRemota.Negocio;
using System.IO;
using Microsoft.VisualBasic;
using System.Collections.Generic;
namespace ConexaoRemota
{
    internal static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Installation is tried only on a plain launch; when Instalar returns true the process
            // ends here and the rest of Main is skipped.
            if (!System.Diagnostics.Debugger.IsAttached && (args == null || args.Length == 0)) {
                if (Instalar())
                    return;
            }
            // True when the first argument starts with one of the three prefixes, so "servidor"
            // from the server shortcut or "usuario:x" both count; in that case
            // Servidor.ArgumentosProcessar is not called.
            bool servidor = args.Length > 0 && (args[0].StartsWith("serv") || args[0].StartsWith("usuario:") || args[0].StartsWith("senha:"));
            // Server-only mode needs a "serv" argument anywhere and a non-empty stored server key;
            // without the key, a "serv" launch falls through to the normal login.
            bool servidorSomenteIniciarSemLogin = args.Where(ite => ite.StartsWith("serv")).Any() && !string.IsNullOrEmpty(Settings.Default.ServidorChave);
            var servidorArgumentos = false;
            if (!servidor)
                servidorArgumentos = Servidor.ArgumentosProcessar(args);
            if (!servidorArgumentos)
            {
                //soh executar caso nenhum argumento tenha sido processado pelo servidor
                if (servidorSomenteIniciarSemLogin && !Util.AdministradorModoAtivo())
                {
                    //APENAS MODO SERVIDOR (nao precisa de login/senha)
                    var proc = new System.Diagnostics.Process();
                    proc.StartInfo.FileName = Application.ExecutablePath;
                    proc.StartInfo.Arguments = "serv";
                    // The runas verb asks Windows to start the copy elevated; this process then
                    // returns and leaves the form to the new one.
                    proc.StartInfo.Verb = "runas";
                    try
                    {
                        proc.Start();
                    }
                    catch (Exception)
                    {
                        // If the elevated start throws, for example when the prompt is refused,
                        // the server-only form runs here without elevation.
                        abrir(servidorSomenteIniciarSemLogin);
                    }
                }
                else
                {
                    // Only the first matching argument counts, and its prefix is cut off, so
                    // "senha:abc" yields "abc"; a missing one stays null and the form leaves its
                    // box empty.
                    var usuario = args.Where(ite => ite.StartsWith("usuario:")).Select(ite => ite.Substring("usuario:".Length)).FirstOrDefault();
                    var senha = args.Where(ite => ite.StartsWith("senha:")).Select(ite => ite.Substring("senha:".Length)).FirstOrDefault();
                    abrir(servidorSomenteIniciarSemLogin, usuario, senha);
                }
            }
        }

        private static void abrir(bool ServidorSomenteModo, string Usuario = null, string Senha = null)
        {
            // Blocks in the message loop until the login form closes.
            Application.Run(new frmLogin(ServidorSomenteModo, Usuario, Senha));
        }

        public static bool Instalar()
        {
            //Programa
            var caminhoProgramaMascaras = new[] { "*.dll" };
            var atalhos = new List<Instalacao.Atalho>() {
                new Instalacao.Atalho() { Nome = Application.ProductName + " (Cliente)" }
                , new Instalacao.Atalho() { Nome = Application.ProductName + " (Servidor)", Argumentos="servidor" }
            };
            return Instalacao.Instalar("ConexaoRemota", caminhoProgramaMascaras, "clienteservidor.zip", atalhos, (string configOrigem, string configDestino) =>
            {
                // An existing destination configuration is kept as it is, so a reinstall neither
                // asks again nor overwrites it.
                if (!File.Exists(configDestino))
                {
                    //atualiza o nome do usuario comum de acesso
                    var config = File.ReadAllText(configOrigem, System.Text.Encoding.UTF8);
                    var login = Microsoft.VisualBasic.Interaction.InputBox("Confirme o nome de usuário pré-cadastrado que gerencia as conexões:", "Configuração de instalação", "garvetra");
                    if (string.IsNullOrWhiteSpace(login))
                        Util.ArquivoCopiarDesbloquear(configOrigem, configDestino, true);
                    else
                    {
                        // Only the exact default value text is replaced, and the typed login is
                        // trimmed and lowercased, so " Ops " becomes "ops". A blank answer or
                        // Cancel takes the plain copy above instead.
                        config = config.Replace(@"<value>garvetra</value>", @"<value>" + login.ToLower().Trim() + "</value>");
                        //W/ configuracao
                        File.WriteAllText(configDestino, config, System.Text.Encoding.UTF8);
                    }
                }
            });
        }
    }
}
