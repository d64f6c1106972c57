using System.Drawing;
using System.Windows.Forms;
namespace Atualizacao
{
    public static class Estilo
    {
        private static readonly Color _fundoEscuro = Color.FromArgb(45, 45, 48);
        private static readonly Color _textoClaro = Color.Gainsboro;

        // Dark back colour and light fore colour on the control and every control inside it.
        public static void TemaEscuroDefinir(Control controle)
        {
            controle.BackColor = _fundoEscuro;
            controle.ForeColor = _textoClaro;
            foreach (Control filho in controle.Controls)
                TemaEscuroDefinir(filho);
        }
    }
}
