using ConexaoRemota.Negocio;
using ServicoRota;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
namespace ConexaoRemota.Tests
{
    // Runs under Mono and Xvfb (see README): the program is started as a user starts it, against
    // the service stand-in, which runs in this process.
    public class ConexaoRemotaTestes : IDisposable
    {
        private const string Rota = "http://localhost:18090/";
        private static readonly string Programa = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConexaoRemota.exe");
        private readonly Servico _servico = new Servico(Rota, new[] { "garvetra:1234" });
        private readonly Servidor.ConexaoDados _conexao = new Servidor.ConexaoDados() { ServicoRota = Rota };
        private readonly List<Process> _processos = new List<Process>();
        private readonly List<string> _casas = new List<string>();
        private readonly ConcurrentQueue<string> _saida = new ConcurrentQueue<string>();

        public ConexaoRemotaTestes()
        {
            _servico.Iniciar();
        }

        public void Dispose()
        {
            _servico.Parar();
            foreach (var processo in _processos.Where(ite => !ite.HasExited))
                processo.Kill();
            foreach (var casa in _casas)
                Process.Start("pkill", "-f " + casa).WaitForExit();
        }

        [Fact]
        public void PrimeiraExecucaoInstalaComOUsuarioInformadoECriaOsAtalhos()
        {
            var casa = casaNova();
            var instalador = executar(casa, null, string.Empty);
            // The InputBox's text box holds the default name, selected: typing replaces it.
            xdotool("mousemove --window " + xdotool("search --sync --onlyvisible --name ^garvetra$") + " 5 5");
            xdotool("type --delay 50 \"Maria \"");
            xdotool("key Return");
            Assert.True(instalador.WaitForExit(30000));
            var instalado = Path.Combine(casa, ".local", "share", "ConexaoRemota", "ConexaoRemota.exe");
            Assert.Contains("<value>maria</value>", File.ReadAllText(instalado + ".config"));
            Assert.Equal("TargetPath=" + instalado + "\nArguments=\n", File.ReadAllText(Path.Combine(casa, "Desktop", "ConexaoRemota (Cliente).lnk")));
            Assert.Equal("TargetPath=" + instalado + "\nArguments=servidor\n", File.ReadAllText(Path.Combine(casa, "Desktop", "ConexaoRemota (Servidor).lnk")));
            // The installed copy starts and, run from its folder, opens the login window.
            Assert.NotEmpty(xdotool("search --sync --onlyvisible --name ^Login$"));
        }

        [Fact]
        public void EntrarPelaLinhaDeComandoAbreAJanelaPrincipalQueServe()
        {
            executar(casaPreparar(), null, "usuario:garvetra senha:1234");
            // Only the main window serves: its key, garvetra.DOMAIN_user_machine, shows that the sign-in passed.
            esperar(() => Cliente.JSONServidores(Rota, "garvetra", "1234").Any(ite => ite.EndsWith("_" + Environment.MachineName.ToLower())));
        }

        [Fact]
        public void EntradaRecusadaComSenhaErradaEComServicoForaDoAr()
        {
            Assert.False(Cliente.JSONLogin(Rota, "garvetra", "errada"));
            Assert.Contains("403", Assert.Throws<WebException>(() => Cliente.JSONServidores(Rota, "garvetra", "errada")).Message);
            _servico.Parar();
            Assert.Throws<WebException>(() => Cliente.JSONLogin(Rota, "garvetra", "1234"));
        }

        [Fact]
        public void ArgumentosQueNaoSaoConfiguracoesNaoEncerramOPrograma()
        {
            Assert.False(Servidor.ArgumentosProcessar(new[] { "Inexistente:1", "semvalor" }));
        }

        [Fact]
        public void ServidorConfiguradoPorArgumentosObedeceEMandaTelaEAreaDeTransferencia()
        {
            // A display of its own, so that the server's screen and clipboard are not this test's.
            _processos.Add(Process.Start("Xvfb", ":97 -screen 0 640x480x24"));
            executar(casaPreparar("ServidorChave:garvetra.remoto"), ":97", "servidor");
            var cliente = new Cliente() { ServicoRota = _conexao, ServidorChave = "garvetra.remoto" };
            var captura = cliente.TarefaUnitariaAdicionar("SCR3", null);
            Assert.Same(captura, cliente.TarefaUnitariaAdicionar("SCR3", null));
            Cliente.JSONTarefaAtualizar(Rota, captura.Tarefa, adicionarJson: "adicionar: M;0.5;0.5;Left;False;0");
            Cliente.JSONTarefaAtualizar(Rota, captura.Tarefa, adicionarJson: "adicionar: M;0.25;0.75;Right;True;120");
            Cliente.JSONTarefaAtualizar(Rota, captura.Tarefa, adicionarJson: "adicionar: T;" + (int)(Keys.Shift | Keys.A) + ";True");
            var assistencia = new frmAssistencia() { Cliente = cliente };
            esperar(() => { cliente.TarefasResultadosObter(assistencia); return assistencia.Visualizacao != null; });
            Assert.Equal(new Size(640, 480), assistencia.Visualizacao.Size);
            esperar(() => _saida.Count >= 6);
            Assert.Equal(new[] { "SetCursorPos(320, 240)", "mouse_event(0x0002, 0, 0, 0)", "SetCursorPos(160, 360)", "mouse_event(0x0010, 0, 0, 0)",
                "mouse_event(0x0800, 0, 0, 120)", "keybd_event(65, 0, 0x0002)" }, _saida.Take(6));

            Clipboard.SetText("do cliente");
            cliente.TarefaAdicionar("TRANSF");
            Clipboard.SetText("deste lado");
            cliente.TarefaAdicionar("TRANSF2");
            // TRANSF puts "do cliente" on the server's clipboard; TRANSF2 brings it back here.
            esperar(() => { cliente.TarefasResultadosObter(assistencia); return Clipboard.GetText() == "do cliente"; });
        }

        [Fact]
        public void JanelaPrincipalAbreAssistenciaQueMostraATelaEAoFecharRemoveACaptura()
        {
            var principal = new frmPrincipal("garvetra.teste") { ServicoRota = _conexao, UsuarioSenha = Tuple.Create("garvetra", "1234") };
            principal.Show();
            var lista = (ListBox)principal.Controls["lstServidores"];
            esperar(() => lista.Items.Contains("garvetra.teste"));
            lista.SelectedItem = "garvetra.teste";
            eventoDisparar(lista, "OnDoubleClick");
            var assistencia = Application.OpenForms.OfType<frmAssistencia>().Single();
            // A window manager activates the new window; Xvfb runs none.
            eventoDisparar(assistencia, "OnActivated");
            esperar(() => assistencia.Visualizacao != null && assistencia.Text.Contains("FPS"));
            assistencia.Close();
            Assert.Equal("[]", new WebClient().UploadString(Rota + "tarefas", "{\"Servidor\":\"garvetra.teste\"}"));
            principal.Close();
        }

        private static void eventoDisparar(Control controle, string metodo)
        {
            controle.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(controle, new object[] { EventArgs.Empty });
        }

        // Runs the message loop, as the program does, until the condition holds.
        private static void esperar(Func<bool> condicao)
        {
            var limite = DateTime.Now.AddSeconds(30);
            var cumprida = false;
            var contexto = new ApplicationContext();
            using (var relogio = new System.Windows.Forms.Timer() { Interval = 50, Enabled = true })
            {
                relogio.Tick += (s, e) => { if ((cumprida = condicao()) || DateTime.Now > limite) contexto.ExitThread(); };
                Application.Run(contexto);
            }
            Assert.True(cumprida, "tempo esgotado");
        }

        private static string xdotool(string argumentos)
        {
            var processo = Process.Start(new ProcessStartInfo("timeout", "30 xdotool " + argumentos) { UseShellExecute = false, RedirectStandardOutput = true });
            var saida = processo.StandardOutput.ReadToEnd().Split('\n')[0];
            processo.WaitForExit();
            return saida;
        }

        private string casaNova()
        {
            var casa = Path.Combine(Path.GetTempPath(), "ConexaoRemota.Tests." + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(casa);
            _casas.Add(casa);
            return casa;
        }

        // A user's home whose settings point at the stand-in: the arguments are saved and the program ends.
        private string casaPreparar(params string[] argumentos)
        {
            var casa = casaNova();
            var configuracao = executar(casa, null, "ServicoRota:" + Rota + " " + string.Join(" ", argumentos));
            Assert.True(configuracao.WaitForExit(30000));
            Assert.Equal(0, configuracao.ExitCode);
            return casa;
        }

        private Process executar(string casa, string tela, string argumentos)
        {
            var inicio = new ProcessStartInfo("mono", "\"" + Programa + "\" " + argumentos) { UseShellExecute = false, RedirectStandardOutput = true };
            inicio.EnvironmentVariables["HOME"] = casa;
            if (tela != null)
                inicio.EnvironmentVariables["DISPLAY"] = tela;
            var processo = Process.Start(inicio);
            processo.OutputDataReceived += (s, e) => { if (e.Data != null) _saida.Enqueue(e.Data); };
            processo.BeginOutputReadLine();
            _processos.Add(processo);
            return processo;
        }
    }
}
