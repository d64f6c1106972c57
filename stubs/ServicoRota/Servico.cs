// Stand-in for the central web service that ConexaoRemota's clients and servers talk to: the
// calls of ../shared/DESIGN.md's table on an HttpListener, users from the command line, tasks in
// memory. Start: ServicoRota.exe <address> <usuario:senha>...
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
namespace ServicoRota
{
    public class Servico
    {
        private class Tarefa
        {
            public long Numero;
            public string Servidor, Tipo, Parametro, Resultado;
            public bool ResultadoNovo;
            public List<string> Adicoes = new List<string>();
        }

        private readonly HttpListener _ouvinte = new HttpListener();
        private readonly string _caminho;
        private readonly Dictionary<string, string> _usuarios = new Dictionary<string, string>();
        private readonly Dictionary<string, DateTime> _servidoresVistos = new Dictionary<string, DateTime>();
        private readonly Dictionary<long, Tarefa> _tarefas = new Dictionary<long, Tarefa>();
        private long _ultimaTarefa;

        public Servico(string endereco, IEnumerable<string> usuariosSenhas)
        {
            _ouvinte.Prefixes.Add(endereco);
            _caminho = new Uri(endereco).AbsolutePath;
            foreach (var usuarioSenha in usuariosSenhas)
            {
                var separador = usuarioSenha.IndexOf(':');
                _usuarios[usuarioSenha.Substring(0, separador)] = usuarioSenha.Substring(separador + 1);
            }
        }

        public void Iniciar()
        {
            _ouvinte.Start();
            new Thread(atender) { IsBackground = true }.Start();
        }

        public void Parar()
        {
            _ouvinte.Close();
        }

        private void atender()
        {
            while (true)
            {
                HttpListenerContext contexto;
                try
                {
                    contexto = _ouvinte.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                responder(contexto);
            }
        }

        private void responder(HttpListenerContext contexto)
        {
            var nome = contexto.Request.Url.AbsolutePath.Substring(_caminho.Length);
            JObject corpo;
            using (var leitor = new StreamReader(contexto.Request.InputStream, Encoding.UTF8))
                corpo = JObject.Parse(leitor.ReadToEnd());
            var status = 200;
            object resposta;
            lock (_tarefas)
                resposta = chamar(nome, corpo, ref status);
            Console.WriteLine(nome + " " + status + " " + string.Join(" ", new[] { "Usuario", "Servidor", "Tarefa", "Tipo" }.Where(ite => corpo[ite] != null).Select(ite => ite + "=" + corpo[ite])));
            contexto.Response.StatusCode = status;
            var dados = Encoding.UTF8.GetBytes(status == 200 ? JsonConvert.SerializeObject(resposta) : string.Empty);
            contexto.Response.ContentType = "application/json";
            contexto.Response.OutputStream.Write(dados, 0, dados.Length);
            contexto.Response.Close();
        }

        private object chamar(string nome, JObject corpo, ref int status)
        {
            var credenciais = _usuarios.TryGetValue((string)corpo["Usuario"] ?? string.Empty, out var senha) && senha == (string)corpo["Senha"];
            _tarefas.TryGetValue((long?)corpo["Tarefa"] ?? 0, out var tarefa);
            switch (nome)
            {
                case "login":
                    return credenciais;
                case "servidores":
                    if (!credenciais)
                    {
                        status = 403;
                        return null;
                    }
                    return _servidoresVistos.Where(ite => DateTime.Now - ite.Value < TimeSpan.FromSeconds(10) && ite.Key.StartsWith((string)corpo["Usuario"] + "."))
                        .Select(ite => ite.Key).OrderBy(ite => ite).ToList();
                case "tarefa/adicionar":
                    tarefa = new Tarefa() { Numero = ++_ultimaTarefa, Servidor = (string)corpo["Servidor"], Tipo = (string)corpo["Tipo"], Parametro = (string)corpo["Parametro"] };
                    _tarefas[tarefa.Numero] = tarefa;
                    return tarefa.Numero;
                case "tarefas":
                    var servidor = (string)corpo["Servidor"];
                    _servidoresVistos[servidor] = DateTime.Now;
                    // Each addition is handed over once.
                    return _tarefas.Values.Where(ite => ite.Servidor == servidor).OrderBy(ite => ite.Numero).Select(ite =>
                    {
                        var adicoes = ite.Adicoes.ToList();
                        ite.Adicoes.Clear();
                        return new { Tarefa = ite.Numero, ite.Tipo, ite.Parametro, Adicoes = adicoes };
                    }).ToList();
                case "tarefa/atualizar":
                    if (tarefa != null && (string)corpo["ResultadoJson"] != null)
                    {
                        tarefa.Resultado = (string)corpo["ResultadoJson"];
                        tarefa.ResultadoNovo = true;
                    }
                    if (tarefa != null && (string)corpo["AdicionarJson"] != null)
                        tarefa.Adicoes.Add((string)corpo["AdicionarJson"]);
                    return true;
                case "tarefa/obter":
                    // The result is handed over once, then null until a new one.
                    if (tarefa == null || !tarefa.ResultadoNovo)
                        return null;
                    tarefa.ResultadoNovo = false;
                    return tarefa.Resultado;
                case "tarefa/remover":
                    _tarefas.Remove((long)corpo["Tarefa"]);
                    return true;
                default:
                    status = 404;
                    return null;
            }
        }

        public static void Main(string[] args)
        {
            new Servico(args[0], args.Skip(1)).Iniciar();
            Console.WriteLine("ServicoRota em " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
