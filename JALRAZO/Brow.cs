/*
 * A user control that holds one grid filling the whole control, with a context menu whose two
 * items start hidden. The constructor builds the controls, has Inicio.MI translate them under the
 * control's name, and routes every control added later to the same object's NuevosControles
 * handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace JALRAZO
{
    /// <summary>
    /// Control con la rejilla de los browses que piden los programas
    /// </summary>
    public class Brow : UserControl
    {
        private IContainer components = null;
        public UltraGrid GridBrowse;
        private ContextMenuStrip menuBrowse;
        public ToolStripMenuItem seleccionarTSMI;
        public ToolStripMenuItem desactivarTSMI;
        public int rec;
        public bool diseñocargado;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both menu items are created with Visible false, so they appear only where other code
        /// turns them on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.GridBrowse = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.menuBrowse = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.seleccionarTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.desactivarTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBrowse.SuspendLayout();
            this.SuspendLayout();
            // 
            // GridBrowse
            // 
            this.GridBrowse.ContextMenuStrip = this.menuBrowse;
            this.GridBrowse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridBrowse.Name = "GridBrowse";
            this.GridBrowse.TabIndex = 0;
            // 
            // menuBrowse
            // 
            this.menuBrowse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.seleccionarTSMI,
            this.desactivarTSMI});
            this.menuBrowse.Name = "menuBrowse";
            // 
            // seleccionarTSMI
            // 
            this.seleccionarTSMI.Name = "seleccionarTSMI";
            this.seleccionarTSMI.Text = "Seleccionar todos";
            this.seleccionarTSMI.Visible = false;
            // 
            // desactivarTSMI
            // 
            this.desactivarTSMI.Name = "desactivarTSMI";
            this.desactivarTSMI.Text = "Desactivar todos";
            this.desactivarTSMI.Visible = false;
            // 
            // Brow
            // 
            this.Controls.Add(this.GridBrowse);
            this.Name = "Brow";
            this.menuBrowse.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public Brow(FormDesktop MainForm, object BrowFox)
        {
            try
            {
                InitializeComponent();
                // Name is only set to "Brow" inside InitializeComponent, so this call has to come
                // after it.
                Inicio.MI.CambiarIdioma(Controls, Name.Trim());
                ControlAdded += Inicio.MI.NuevosControles;
            }
            catch (Exception ex)
            {
                // Any error is only shown, and the control is still returned, possibly half built.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Brow");
            }
        }
    }
}
