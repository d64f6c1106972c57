using System.IO;
using System.Security.Principal;
namespace Atualizacao
{
    public static class Util
    {
        public static bool AdministradorModoAtivo()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        // Copies the file and deletes the copy's Zone.Identifier stream, which marks a file
        // downloaded from the internet as blocked.
        public static void ArquivoCopiarDesbloquear(string origem, string destino, bool sobrescrever)
        {
            File.Copy(origem, destino, sobrescrever);
            File.Delete(destino + ":Zone.Identifier");
        }
    }
}
