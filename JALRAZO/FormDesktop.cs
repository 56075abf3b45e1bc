/*
 * The main MDI window that launched programs talk to. Its left panel stacks the menu tree, the
 * favourites tree and a connection image. On load it applies the language, fetches module
 * configuration, starts the updater and relaunches the programs that the login queued for password
 * changes. Programs send WM_COPYDATA messages; WndProc copies out the text, and RecibirMensaje
 * uses the type to pick one of four BrowFox helpers, whose returned grid gets that helper's
 * handlers, or it calls one of the tree delegates. On closing, network drives are disconnected
 * when the setting asks for it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace JALRAZO
{
    public class FormDesktop : Form
    {
        private IContainer components = null;
        public MenuStrip MenuDesktopSuperior;
        private Panel panelArbol;
        public PictureBox imgconexion;
        public NotifyIcon notifyNucleo;
        private TreeNPW treeNPW;
        private TreeFavoritos treeFavoritos;

        public bool actualizando = false;
        /// <summary>
        /// Created only on the first queued password change in FormDesktop_Load and reused for the
        /// following ones.
        /// </summary>
        public LanzarEjecutableNucleo LEN;

        public delegate void CambiarTextoArbol(string TextoActual, string TextoNuevo, string NombreNodoViejo, string NombreNodoNuevo);
        /// <summary>
        /// Both delegates stay null until other code assigns them; RecibirMensaje checks for null
        /// before calling.
        /// </summary>
        public CambiarTextoArbol DelegadoTextoTreeNPW;
        public CambiarTextoArbol DelegadoRecargaTreeFavoritos;

        /// <summary>
        /// Win32 message number of WM_COPYDATA.
        /// </summary>
        private const int WM_COPYDATA = 0x004A;
        /// <summary>
        /// One long-lived helper per message type, so the same handler delegates can be detached
        /// and attached again on every message.
        /// </summary>
        private BrowFox browFox = new BrowFox();
        private BrowFox801 browFox801 = new BrowFox801();
        private BrowFox802 browFox802 = new BrowFox802();
        private BrowFox803 browFox803 = new BrowFox803();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MenuDesktopSuperior = new System.Windows.Forms.MenuStrip();
            this.panelArbol = new System.Windows.Forms.Panel();
            this.imgconexion = new System.Windows.Forms.PictureBox();
            this.notifyNucleo = new System.Windows.Forms.NotifyIcon(this.components);
            this.panelArbol.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuDesktopSuperior
            // 
            this.MenuDesktopSuperior.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(231)))));
            this.MenuDesktopSuperior.Name = "MenuDesktopSuperior";
            this.MenuDesktopSuperior.TabIndex = 0;
            // 
            // panelArbol
            // 
            this.panelArbol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(244)))), ((int)(((byte)(231)))));
            this.panelArbol.Controls.Add(this.imgconexion);
            this.panelArbol.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelArbol.Name = "panelArbol";
            this.panelArbol.Size = new System.Drawing.Size(200, 600);
            this.panelArbol.TabIndex = 1;
            // 
            // imgconexion
            // 
            this.imgconexion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgconexion.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.imgconexion.Name = "imgconexion";
            this.imgconexion.Size = new System.Drawing.Size(200, 20);
            this.imgconexion.TabStop = false;
            // 
            // notifyNucleo
            // 
            this.notifyNucleo.Icon = System.Drawing.SystemIcons.Application;
            this.notifyNucleo.Text = "Nucleo.NET";
            this.notifyNucleo.Visible = true;
            // 
            // FormDesktop
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.panelArbol);
            this.Controls.Add(this.MenuDesktopSuperior);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.MenuDesktopSuperior;
            this.Name = "FormDesktop";
            this.Text = "Nucleo.NET";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormDesktop_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDesktop_FormClosing);
            this.panelArbol.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public FormDesktop()
        {
            try
            {
                InitializeComponent();
                // Each helper gets this form before any message can arrive.
                browFox._mainForm = this;
                browFox801._mainForm = this;
                browFox802._mainForm = this;
                browFox803._mainForm = this;
                // el arbol de menus arriba y los favoritos debajo
                treeFavoritos = new TreeFavoritos(this);
                treeFavoritos.Dock = DockStyle.Bottom;
                treeNPW = new TreeNPW(this);
                treeNPW.Dock = DockStyle.Fill;
                panelArbol.Controls.Add(treeNPW);
                panelArbol.Controls.Add(treeFavoritos);
                // Docking runs from the back of the z-order to the front, so bringing the Fill
                // tree to the front makes it dock last and take only the space left above the
                // favourites and the image.
                treeNPW.BringToFront();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Cargar pantalla de Desktop");
            }
        }

        private void FormDesktop_Load(object sender, EventArgs e)
        {
            try
            {
                Inicio.MI.CambiarIdioma(Controls, Name.Trim());
                ControlAdded += Inicio.MI.NuevosControles;
                Inicio.MI.CambiarIdiomaBrowse();
                // UDR needs this form before the closing handler asks it to disconnect drives.
                Inicio.UDR._mainForm = this;

                new MobillingClient().GetModuleConfig(this);

                ActualizarEjecutableNucleo Actualizador = new ActualizarEjecutableNucleo();
                Actualizador._MainForm = this;
                Actualizador.ExeWatcher();
                Actualizador.LanzarActualizardor();
                Actualizador.LanzarActualizadorModulo();

                // cambios de contraseña pedidos en el login
                foreach (CambiarPassWord Cambio in Inicio.PassCall)
                {
                    if (Cambio.MensajePassword)
                    {
                        if (LEN == null)
                        {
                            LEN = new LanzarEjecutableNucleo();
                        }
                        string ElError = "";
                        // Cambio.Empresa fills both the title and the company, so the child window
                        // reads, for example, "ACME : ACME".
                        if (!LEN.LanzarExe(Cambio.parametros, this, Cambio.Empresa, Cambio.Ejecutable, ref ElError, Cambio.RutaNucleo, Cambio.DirectorioEnRed, Cambio.Empresa))
                        {
                            MostrarMensaje(ElError, "¡Nucleo.NET, ha ocurrido un error!", false, null);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Shows the failing module and method beside the message; the loop stops at the
                // first exception, so later queued launches are skipped.
                MostrarMensaje(err.Message + "    Dll: " + err.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + err.TargetSite.Name + "  -  " + err.TargetSite.ToString(), false, err);
            }
        }

        private void FormDesktop_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (JALRAZO.Properties.Settings.Default.DesconectaUnidadesRedSalir)
                {
                    // A failure is only shown; e.Cancel is never set, so the window still closes.
                    Inicio.UDR.DesconectarUnidadDeRed(true, "");
                }
            }
            catch (Exception err)
            {
                MostrarMensaje(err.Message, "FormDesktop_FormClosing", false, err);
            }
        }

        public void MostrarMensaje(string msj, string title, bool cerrar, Exception ex)
        {
            Inicio.MostrarMensaje(msj, title, cerrar, ex);
        }

        /// <summary>
        /// Mensajes de los programas lanzados: WM_COPYDATA con el tipo en dwData y el texto en lpData
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_COPYDATA)
            {
                // The sender's buffer is valid only while its SendMessage is being handled, so the
                // bytes are copied out here, before returning.
                COPYDATASTRUCT Datos = (COPYDATASTRUCT)Marshal.PtrToStructure(m.LParam, typeof(COPYDATASTRUCT));
                byte[] Texto = new byte[Datos.cbData];
                Marshal.Copy(Datos.lpData, Texto, 0, Datos.cbData);
                // The text is decoded with the system ANSI code page, and trailing NULs are cut,
                // so a sender that counts the terminator in cbData gives the same string.
                RecibirMensaje(Datos.dwData.ToInt32(), Encoding.Default.GetString(Texto).TrimEnd('\0'));
            }
            // Always called, so WM_COPYDATA and every other message still get default handling.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Message types not listed below are ignored without any notice.
        /// </summary>
        public void RecibirMensaje(int Tipo, string Mensaje)
        {
            try
            {
                UltraGrid Grid;
                switch (Tipo)
                {
                    case 1:
                    case 2:
                        // Types 1 and 2 share browFox but attach different handler pairs,
                        // ValorGrid/ValorGridRow or ValorGrid2/ValorGridRow2; a null grid means
                        // nothing is hooked.
                        Grid = browFox.Browse(Mensaje);
                        if (Grid != null)
                        {
                            if (Tipo == 1)
                                Enganchar(Grid, browFox.ValorGrid, browFox.ValorGridRow);
                            else
                                Enganchar(Grid, browFox.ValorGrid2, browFox.ValorGridRow2);
                            Grid.KeyDown -= browFox.KeyDown;
                            Grid.KeyDown += browFox.KeyDown;
                        }
                        break;
                    case 801:
                        Grid = browFox801.Browse(Mensaje);
                        if (Grid != null)
                        {
                            Enganchar(Grid, browFox801.ValorGrid, browFox801.ValorGridRow);
                            Grid.ClickCellButton -= browFox801.ClickCellButton;
                            Grid.ClickCellButton += browFox801.ClickCellButton;
                        }
                        break;
                    case 802:
                        Grid = browFox802.Browse(Mensaje);
                        if (Grid != null)
                        {
                            Enganchar(Grid, browFox802.ValorGrid, browFox802.ValorGridRow);
                            Grid.ClickCellButton -= browFox802.ClickCellButton;
                            Grid.ClickCellButton += browFox802.ClickCellButton;
                        }
                        break;
                    case 803:
                        Grid = browFox803.Browse(Mensaje);
                        if (Grid != null)
                        {
                            Enganchar(Grid, browFox803.ValorGrid, browFox803.ValorGridRow);
                            Grid.ClickCell -= browFox803.ValorClickCell;
                            Grid.ClickCell += browFox803.ValorClickCell;
                        }
                        break;
                    case 3:
                        if (DelegadoRecargaTreeFavoritos != null)
                        {
                            DelegadoRecargaTreeFavoritos("", "", "", "");
                        }
                        break;
                    case 4:
                        // At least four parts are needed, for example
                        // "Old#DESKTOP#New#DESKTOP#n1#DESKTOP#n2" gives ("Old","New","n1","n2");
                        // fewer throw IndexOutOfRange, which the catch shows.
                        string[] Valores = Mensaje.Split(new string[] { "#DESKTOP#" }, StringSplitOptions.None);
                        if (DelegadoTextoTreeNPW != null)
                        {
                            DelegadoTextoTreeNPW(Valores[0], Valores[1], Valores[2], Valores[3]);
                        }
                        break;
                }
            }
            catch (Exception err)
            {
                MostrarMensaje(err.Message + "    Dll: " + err.TargetSite.Module.FullyQualifiedName, JALRAZO.Properties.IdomaSettings.Default.MensajeError1_18 + "-" + err.TargetSite.Name + "  -  " + err.TargetSite.ToString(), false, err);
            }
        }

        /// <summary>
        /// Engancha a la rejilla las teclas y el doble clic de un browse, una sola vez aunque la rejilla se reutilice
        /// </summary>
        private void Enganchar(UltraGrid Grid, KeyPressEventHandler Tecla, DoubleClickRowEventHandler Doble)
        {
            // Removing a handler that isn't attached does nothing, so detaching and then attaching
            // leaves exactly one subscription even when Browse returns the same grid again.
            Grid.KeyPress -= Tecla;
            Grid.KeyPress += Tecla;
            Grid.DoubleClickRow -= Doble;
            Grid.DoubleClickRow += Doble;
        }

        /// <summary>
        /// Deja en DSKNET.prg de la carpeta temporal las ordenes para el programa, una por linea
        /// </summary>
        public void CrearPrgParaFox(string Comandos)
        {
            try
            {
                // Overwrites any earlier file; "A#DSKNET#B" is written as two lines, A and B, in
                // the ANSI code page, and a null Comandos throws and is shown.
                File.WriteAllText(Path.Combine(Path.GetTempPath(), "DSKNET.prg"), Comandos.Replace("#DSKNET#", "\r\n"), Encoding.Default);
            }
            catch (Exception err)
            {
                MostrarMensaje(err.Message, "CrearPrgParaFox", false, err);
            }
        }
    }
}
