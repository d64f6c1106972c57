using ConexaoRemota.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
namespace ConexaoRemota.Negocio
{
    // The assisting side: adds tasks for one server at the service and fetches their results.
    public class Cliente
    {
        public class TarefaAdicao
        {
            public long Tarefa { get; set; }
            public string Tipo { get; set; }
        }

        private readonly List<TarefaAdicao> _tarefas = new List<TarefaAdicao>();

        public Servidor.ConexaoDados ServicoRota { get; set; }
        public string ServidorChave { get; set; }

        public Cliente()
        {
            ServicoRota = new Servidor.ConexaoDados() { ServicoRota = Settings.Default.ServicoRota };
        }

        public TarefaAdicao TarefaAdicionar(string tipo, string parametro = null)
        {
            // TRANSF carries this machine's clipboard text to the server.
            if (tipo == "TRANSF")
                parametro = Clipboard.GetText();
            var tarefa = new TarefaAdicao()
            {
                Tipo = tipo,
                Tarefa = JSONChamar<long>(ServicoRota.ServicoRota, "tarefa/adicionar", new { Servidor = ServidorChave, Tipo = tipo, Parametro = parametro })
            };
            // The server removes TRANSF itself; the other tasks wait here for their results.
            if (tipo != "TRANSF")
                _tarefas.Add(tarefa);
            return tarefa;
        }

        public TarefaAdicao TarefaUnitariaAdicionar(string tipo, string parametro)
        {
            return _tarefas.FirstOrDefault(ite => ite.Tipo == tipo) ?? TarefaAdicionar(tipo, parametro);
        }

        public void CapturaInterromper(long tarefa)
        {
            _tarefas.RemoveAll(ite => ite.Tarefa == tarefa);
            JSONChamar<bool>(ServicoRota.ServicoRota, "tarefa/remover", new { Tarefa = tarefa });
        }

        // One round: a new SCR3 frame goes to the window, TRANSF2's text onto this machine's clipboard.
        public void TarefasResultadosObter(frmAssistencia assistencia)
        {
            foreach (var tarefa in _tarefas.ToList())
            {
                var resultado = JSONChamar<string>(ServicoRota.ServicoRota, "tarefa/obter", new { Tarefa = tarefa.Tarefa });
                if (resultado == null)
                    continue;
                if (tarefa.Tipo == "SCR3")
                    assistencia.Visualizacao = Image.FromStream(new MemoryStream(Convert.FromBase64String(resultado)));
                else if (tarefa.Tipo == "TRANSF2")
                {
                    if (resultado.Length > 0)
                        Clipboard.SetText(resultado);
                    CapturaInterromper(tarefa.Tarefa);
                }
            }
        }

        public static bool JSONLogin(string rota, string usuario, string senha)
        {
            return JSONChamar<bool>(rota, "login", new { Usuario = usuario, Senha = senha });
        }

        public static List<string> JSONServidores(string rota, string usuario, string senha)
        {
            return JSONChamar<List<string>>(rota, "servidores", new { Usuario = usuario, Senha = senha });
        }

        public static bool JSONTarefaAtualizar(string rota, long tarefa, string resultadoJson = null, string adicionarJson = null)
        {
            return JSONChamar<bool>(rota, "tarefa/atualizar", new { Tarefa = tarefa, ResultadoJson = resultadoJson, AdicionarJson = adicionarJson });
        }

        internal static T JSONChamar<T>(string rota, string nome, object corpo)
        {
            using (var web = new WebClient())
            {
                web.Encoding = Encoding.UTF8;
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JsonConvert.DeserializeObject<T>(web.UploadString(rota + nome, JsonConvert.SerializeObject(corpo)));
            }
        }
    }
}
