/*
 * A borderless, always-on-top, centred window showing one large label; after building it, the
 * constructor has Inicio.MI translate its controls under its name, and shows any error in a
 * message box.
 */
using System;
using System.Windows.Forms;

namespace JALRAZO
{
    /// <summary>
    /// Ventana que avisa mientras se actualiza Nucleo
    /// </summary>
    public class FormActualizar : Form
    {
        private Label lblActualizando;

        private void InitializeComponent()
        {
            this.lblActualizando = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblActualizando
            // 
            this.lblActualizando.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblActualizando.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.lblActualizando.Name = "lblActualizando";
            this.lblActualizando.Text = "Actualizando Nucleo.NET ...";
            this.lblActualizando.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormActualizar
            // 
            this.ClientSize = new System.Drawing.Size(360, 90);
            this.Controls.Add(this.lblActualizando);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormActualizar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        public FormActualizar()
        {
            try
            {
                InitializeComponent();
                Inicio.MI.CambiarIdioma(Controls, Name.Trim());
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "FormActualizar");
            }
        }
    }
}
