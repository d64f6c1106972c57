using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
namespace Atualizacao
{
    public static class Instalacao
    {
        public class Atalho
        {
            public string Nome { get; set; }
            public string Argumentos { get; set; }
        }

        // Installs the running program into LocalApplicationData/programa and starts the installed
        // copy. Returns false when the program already runs from there.
        public static bool Instalar(string programa, string[] mascaras, string pacote, List<Atalho> atalhos, Action<string, string> configuracao)
        {
            var pasta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), programa);
            var origem = Path.GetDirectoryName(Application.ExecutablePath);
            if (string.Equals(Path.GetFullPath(origem), Path.GetFullPath(pasta), StringComparison.OrdinalIgnoreCase))
                return false;

            Directory.CreateDirectory(pasta);
            var executavel = Path.Combine(pasta, Path.GetFileName(Application.ExecutablePath));
            Util.ArquivoCopiarDesbloquear(Application.ExecutablePath, executavel, true);
            foreach (var mascara in mascaras)
                foreach (var arquivo in Directory.GetFiles(origem, mascara))
                    Util.ArquivoCopiarDesbloquear(arquivo, Path.Combine(pasta, Path.GetFileName(arquivo)), true);

            var pacoteCaminho = Path.Combine(origem, pacote);
            if (File.Exists(pacoteCaminho))
                using (var zip = ZipFile.OpenRead(pacoteCaminho))
                    foreach (var entrada in zip.Entries)
                    {
                        var destino = Path.Combine(pasta, entrada.FullName);
                        Directory.CreateDirectory(Path.GetDirectoryName(destino));
                        if (entrada.Name.Length > 0)
                            entrada.ExtractToFile(destino, true);
                    }

            configuracao(Application.ExecutablePath + ".config", executavel + ".config");

            dynamic shell = Interaction.CreateObject("WScript.Shell");
            foreach (var atalho in atalhos)
            {
                dynamic lnk = shell.CreateShortcut(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), atalho.Nome + ".lnk"));
                lnk.TargetPath = executavel;
                lnk.Arguments = atalho.Argumentos ?? string.Empty;
                lnk.Save();
            }

            Process.Start(executavel);
            return true;
        }
    }
}
