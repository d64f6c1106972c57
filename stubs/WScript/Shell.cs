// Stand-in for Windows' WScript.Shell (the COM object that makes desktop shortcuts), for running
// outside Windows: Interaction.CreateObject("WScript.Shell") finds this class by its ProgId beside
// the exe. A shortcut is saved as a small text file that names its target and arguments.
using System.IO;
using System.Runtime.InteropServices;
namespace WScript
{
    [ProgId("WScript.Shell")]
    public class Shell
    {
        public Atalho CreateShortcut(string caminho)
        {
            return new Atalho(caminho);
        }
    }

    public class Atalho
    {
        private readonly string _caminho;

        public Atalho(string caminho)
        {
            _caminho = caminho;
        }

        public string TargetPath { get; set; }
        public string Arguments { get; set; }

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_caminho));
            File.WriteAllText(_caminho, "TargetPath=" + TargetPath + "\nArguments=" + Arguments + "\n");
        }
    }
}
