using System;
using System.Collections;
using System.Windows.Forms;

namespace JALRAZO
{
    /// <summary>
    /// Ventana hija del escritorio donde se muestra un programa lanzado y sus browses
    /// </summary>
    public class FormChild : Form
    {
        public ArrayList NucleoLista = new ArrayList();
        public string NucleoDato = "";
        public string NucleoDatoDefinido = "";

        public FormChild()
        {
            this.Name = "Hijo";
            this.ClientSize = new System.Drawing.Size(800, 500);
        }
    }
}
