using ConexaoRemota.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace ConexaoRemota.Negocio
{
    // The assisted side: each round takes the tasks of its key from the service and runs them.
    public class Servidor
    {
        public class ConexaoDados
        {
            public string ServicoRota { get; set; }
        }

        private class TarefaDados
        {
            public long Tarefa { get; set; }
            public string Tipo { get; set; }
            public string Parametro { get; set; }
            public List<string> Adicoes { get; set; }
        }

        private const string _adicaoPrefixo = "adicionar: ";
        private const uint MOUSEEVENTF_LEFTDOWN = 0x0002, MOUSEEVENTF_RIGHTDOWN = 0x0008, MOUSEEVENTF_MIDDLEDOWN = 0x0020, MOUSEEVENTF_WHEEL = 0x0800;
        private const uint KEYEVENTF_KEYUP = 0x0002;
        // Each button's up flag is its down flag times two.
        private static readonly Dictionary<MouseButtons, uint> _botoesEventos = new Dictionary<MouseButtons, uint>() {
            { MouseButtons.Left, MOUSEEVENTF_LEFTDOWN }, { MouseButtons.Right, MOUSEEVENTF_RIGHTDOWN }, { MouseButtons.Middle, MOUSEEVENTF_MIDDLEDOWN }
        };

        [DllImport("user32.dll")]
        private static extern bool SetCursorPos(int x, int y);
        [DllImport("user32.dll")]
        private static extern void mouse_event(uint dwFlags, int dx, int dy, int dwData, UIntPtr dwExtraInfo);
        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        private readonly string _chave;
        private readonly ConexaoDados _conexao;

        public Servidor(string chave, ConexaoDados conexao)
        {
            _chave = chave;
            _conexao = conexao;
        }

        public void Processar()
        {
            var rota = _conexao.ServicoRota;
            foreach (var tarefa in Cliente.JSONChamar<List<TarefaDados>>(rota, "tarefas", new { Servidor = _chave }))
            {
                switch (tarefa.Tipo)
                {
                    case "SCR3":
                        foreach (var adicao in tarefa.Adicoes)
                            comandoExecutar(adicao.Substring(_adicaoPrefixo.Length));
                        Cliente.JSONTarefaAtualizar(rota, tarefa.Tarefa, resultadoJson: telaCapturar());
                        break;
                    case "TRANSF":
                        if (!string.IsNullOrEmpty(tarefa.Parametro))
                            Clipboard.SetText(tarefa.Parametro);
                        Cliente.JSONChamar<bool>(rota, "tarefa/remover", new { Tarefa = tarefa.Tarefa });
                        break;
                    case "TRANSF2":
                        Cliente.JSONTarefaAtualizar(rota, tarefa.Tarefa, resultadoJson: Clipboard.GetText());
                        break;
                }
            }
        }

        private static string telaCapturar()
        {
            var tela = Screen.PrimaryScreen.Bounds;
            using (var imagem = new Bitmap(tela.Width, tela.Height))
            using (var grafico = Graphics.FromImage(imagem))
            using (var fluxo = new MemoryStream())
            {
                grafico.CopyFromScreen(tela.Location, Point.Empty, tela.Size);
                imagem.Save(fluxo, ImageFormat.Jpeg);
                return Convert.ToBase64String(fluxo.ToArray());
            }
        }

        // M;x;y;botao;cima;delta and T;keydata;cima, as frmAssistencia writes them.
        private static void comandoExecutar(string comando)
        {
            var partes = comando.Split(';');
            if (partes[0] == "M")
            {
                var tela = Screen.PrimaryScreen.Bounds;
                var x = (double)TypeDescriptor.GetConverter(typeof(double)).ConvertFromString(partes[1]);
                var y = (double)TypeDescriptor.GetConverter(typeof(double)).ConvertFromString(partes[2]);
                var botao = (MouseButtons)TypeDescriptor.GetConverter(typeof(MouseButtons)).ConvertFromString(partes[3]);
                var cima = (bool)TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(partes[4]);
                var delta = (int)TypeDescriptor.GetConverter(typeof(int)).ConvertFromString(partes[5]);
                SetCursorPos(tela.Left + (int)(x * tela.Width), tela.Top + (int)(y * tela.Height));
                if (_botoesEventos.TryGetValue(botao, out var evento))
                    mouse_event(cima ? evento * 2 : evento, 0, 0, 0, UIntPtr.Zero);
                // Delta -1 marks a plain move.
                if (delta != 0 && delta != -1)
                    mouse_event(MOUSEEVENTF_WHEEL, 0, 0, delta, UIntPtr.Zero);
            }
            else if (partes[0] == "T")
            {
                var tecla = (Keys)(int)TypeDescriptor.GetConverter(typeof(int)).ConvertFromString(partes[1]) & Keys.KeyCode;
                var cima = (bool)TypeDescriptor.GetConverter(typeof(bool)).ConvertFromString(partes[2]);
                keybd_event((byte)tecla, 0, cima ? KEYEVENTF_KEYUP : 0, UIntPtr.Zero);
            }
        }

        // Each "Nome:valor" argument whose Nome is a setting sets it; true when any was set and saved.
        public static bool ArgumentosProcessar(string[] args)
        {
            var processou = false;
            foreach (var argumento in args)
            {
                var separador = argumento.IndexOf(':');
                if (separador <= 0 || Settings.Default.Properties[argumento.Substring(0, separador)] == null)
                    continue;
                Settings.Default[argumento.Substring(0, separador)] = argumento.Substring(separador + 1);
                processou = true;
            }
            if (processou)
                Settings.Default.Save();
            return processou;
        }
    }
}
