/*
 * Collects a user name, password and, optionally, a Windows domain, then checks that user against
 * every working directory listed in the nucleo settings table. When the form loads,
 * IniciarPantalla fills the fields from saved settings. If domain authentication is on, it takes
 * the current Windows identity and calls LoginDomain at once; otherwise the user types
 * credentials, and Enter or the accept button runs Login through cmdAceptar_Click. Login and
 * LoginDomain walk the same rows and split each Inicio.NUCLEO reply on "#DESKTOP#". They write
 * visibility flags, company names, menu codes and the language back into the rows and into shared
 * Settings and Inicio fields. The form ends with DialogResult.OK on success, or No after a
 * confirmed cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Principal;
using System.DirectoryServices;
using Microsoft.AspNet.SignalR.Client;
using MT.WindowsUI;

namespace JALRAZO
{
    /// <summary>
    /// Borderless, top-most window that is not shown in the taskbar. Its DialogResult tells the
    /// caller whether to continue.
    /// </summary>
    public class FormLogin : Form
    {

        /// <summary>
        /// Designer container, released by Dispose only when disposing is true.
        /// </summary>
        private IContainer components = null;
        private Button cmdAceptar;
        private Button cmdCancelar;
        private TextBox txtPassword;
        private ComboBox cmbDominio;
        private Panel panel1;
        private TextBox txtLogin;
        private Panel panel2;
        private string UserName { get; set; }

        private IHubProxy HubProxy { get; set; }
        private HubConnection Connection { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. Each text box fills a white panel with 10/3 padding, which gives
        /// the borderless field look. txtLogin forces upper case and txtPassword masks input. The
        /// tab order runs login 0, password 1, accept 2, cancel 3. The Load handler wired here is
        /// what starts IniciarPantalla. With TransparencyKey set to SystemColors.Control, any area
        /// painted in that colour shows through.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cmbDominio = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtLogin = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdAceptar
            // 
            this.cmdAceptar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(218)))), ((int)(((byte)(195)))));
            this.cmdAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.cmdAceptar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdAceptar.FlatAppearance.BorderSize = 0;
            this.cmdAceptar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(218)))), ((int)(((byte)(195)))));
            this.cmdAceptar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(218)))), ((int)(((byte)(195)))));
            this.cmdAceptar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAceptar.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.cmdAceptar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmdAceptar.Image = global::JALRAZO.Properties.Resources.bot_fondo;
            this.cmdAceptar.Location = new System.Drawing.Point(121, 302);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(118, 61);
            this.cmdAceptar.TabIndex = 2;
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.UseVisualStyleBackColor = false;
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(218)))), ((int)(((byte)(195)))));
            this.cmdCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdCancelar.FlatAppearance.BorderSize = 0;
            this.cmdCancelar.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(218)))), ((int)(((byte)(195)))));
            this.cmdCancelar.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(218)))), ((int)(((byte)(195)))));
            this.cmdCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancelar.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.cmdCancelar.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmdCancelar.Image = global::JALRAZO.Properties.Resources.bot_fondo;
            this.cmdCancelar.Location = new System.Drawing.Point(245, 302);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(118, 61);
            this.cmdCancelar.TabIndex = 3;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.UseVisualStyleBackColor = false;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.White;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPassword.Font = new System.Drawing.Font("Segoe UI", 17F);
            this.txtPassword.ForeColor = System.Drawing.Color.DimGray;
            this.txtPassword.Location = new System.Drawing.Point(10, 3);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(264, 31);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // cmbDominio
            // 
            this.cmbDominio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(218)))), ((int)(((byte)(195)))));
            this.cmbDominio.DropDownHeight = 38;
            this.cmbDominio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDominio.Font = new System.Drawing.Font("Segoe UI", 17F);
            this.cmbDominio.ForeColor = System.Drawing.Color.Gray;
            this.cmbDominio.IntegralHeight = false;
            this.cmbDominio.Location = new System.Drawing.Point(131, 251);
            this.cmbDominio.Name = "cmbDominio";
            this.cmbDominio.Size = new System.Drawing.Size(284, 39);
            this.cmbDominio.TabIndex = 10;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.txtLogin);
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(131, 138);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.panel1.Size = new System.Drawing.Size(284, 38);
            this.panel1.TabIndex = 13;
            // 
            // txtLogin
            // 
            this.txtLogin.BackColor = System.Drawing.Color.White;
            this.txtLogin.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLogin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLogin.Font = new System.Drawing.Font("Segoe UI", 17F);
            this.txtLogin.ForeColor = System.Drawing.Color.DimGray;
            this.txtLogin.Location = new System.Drawing.Point(10, 3);
            this.txtLogin.Name = "txtLogin";
            this.txtLogin.Size = new System.Drawing.Size(264, 31);
            this.txtLogin.TabIndex = 0;
            this.txtLogin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtLogin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLogin_KeyPress);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.txtPassword);
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Location = new System.Drawing.Point(131, 192);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.panel2.Size = new System.Drawing.Size(284, 38);
            this.panel2.TabIndex = 14;
            // 
            // FormLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::JALRAZO.Properties.Resources.back_login;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(502, 409);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.cmbDominio);
            this.Controls.Add(this.cmdAceptar);
            this.Controls.Add(this.cmdCancelar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
        

        /// <summary>
        /// Any exception during setup is shown in a message box rather than thrown, so the caller
        /// still receives a form instance.
        /// </summary>
        public FormLogin()
        {
            try
            {
                InitializeComponent();
                // Must follow InitializeComponent, because it walks the Controls collection, which
                // is empty before the designer code runs.
                Inicio.MI.CambiarIdioma(Controls, Name.Trim());
                ControlAdded += Inicio.MI.NuevosControles;
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Cargar pantalla de Login");
            }
        }



        /// <summary>
        /// Runs from the Load event. It either pre-fills the login for manual entry or tries a
        /// password-less domain login and closes the form when that succeeds.
        /// </summary>
        public void IniciarPantalla()
        {
            try
            {
                if (JALRAZO.Properties.Settings.Default.Usuario.ToString() != null)
                {
                    // The last saved user name is shown first; the domain branch below may
                    // overwrite it.
                    txtLogin.Text = JALRAZO.Properties.Settings.Default.Usuario;
                }

                if (JALRAZO.Properties.Settings.Default.AutentificacionDominio)
                {
                    WindowsIdentity TUsuarioDominio = System.Security.Principal.WindowsIdentity.GetCurrent();
                    // When the identity is not authenticated, nothing else runs and the domain
                    // list keeps its designer state.
                    if (TUsuarioDominio.IsAuthenticated)
                    {
                        txtLogin.Text = TUsuarioDominio.Name.Substring(TUsuarioDominio.Name.IndexOf(@"\")+1);
                        cmbDominio.Items.Add(TUsuarioDominio.Name.Substring(0, TUsuarioDominio.Name.IndexOf(@"\")));
                        cmbDominio.SelectedIndex = 0;
                        cmbDominio.Visible = true;                    
                        txtPassword.Focus();    
                        // On success, Settings.Usuario has already been set by LoginDomain from
                        // the reply. That value is saved and then used to register the container
                        // after the form closes with OK.
                        if (LoginDomain(txtLogin.Text))
                        {
                            Inicio.LoginCorrecto = true;
                            Inicio.TieneEntrar = true;
                            JALRAZO.Properties.Settings.Default.Save();
                            DialogResult = DialogResult.OK;
                            Close();
                            MobillingClient Cliente = new MobillingClient();
                            Cliente.RegistrarContenedor(JALRAZO.Properties.Settings.Default.Usuario, false, false);
                        }                  
                        // Returning here whether or not LoginDomain succeeded skips the non-domain
                        // branch. A failed domain attempt leaves the form open, with the domain
                        // shown and focus on the password.
                        return;
                    }
                }
                else
                {
                    // Without domain authentication, the domain list is hidden and disabled. The
                    // login text is selected so typing replaces the saved name.
                    cmbDominio.Enabled = false;
                    cmbDominio.Visible = false;
                    txtLogin.Focus();
                    txtLogin.SelectAll();
                }
                
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
        }

        /// <summary>
        /// Also called with null sender and args when Enter is pressed in the password box; neither
        /// argument is read. On success it saves the upper-cased login as the remembered user,
        /// closes with OK and registers the container for that user.
        /// </summary>
        public void cmdAceptar_Click(object sender, EventArgs e)
        {
            try
            {
                // Created before Login runs, so a failure to construct it is reported by the catch
                // and no login is attempted.
                MobillingClient Cliente = new MobillingClient();
                if (Login())
                {
                    Inicio.TieneEntrar = true;
                    JALRAZO.Properties.Settings.Default.Usuario = txtLogin.Text.ToUpper();
                    JALRAZO.Properties.Settings.Default.Save();
                    DialogResult = DialogResult.OK;
                    Close();
                    Cliente.RegistrarContenedor(txtLogin.Text.ToUpper(),false,false);
                } 
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
       }

        void MOBILLING_RegistryDeviceCompleted(object sender, SWEBMOBILLING_ASYNC.RegistryDeviceCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Builds a directory user from the typed login, password and selected domain text and
        /// returns DameUsuario's result. Any exception becomes null, so callers cannot tell a
        /// failure from a missing user.
        /// </summary>
        public GestorActiveDirectory.UsuarioDominioClass LoginUsuarioDominio()
        {
            try
            {
                GestorActiveDirectory.UsuarioDominioClass TUsuarioDominio = new GestorActiveDirectory.UsuarioDominioClass(this.txtLogin.Text, this.txtPassword.Text, this.cmbDominio.Text);
                return TUsuarioDominio.DameUsuario();
            }
            catch
            {
                return null;
            }

        }

        public void cmdCancelar_Click(object sender, EventArgs e)
        {
            try 
	            {	        
		            // Question text and caption come from the localized IdomaSettings entries.
		            DialogResult Retornar = MessageBox.Show(JALRAZO.Properties.IdomaSettings.Default.M1FormLogin_18, JALRAZO.Properties.IdomaSettings.Default.C1FormLogin_18, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Only Yes closes the form, with DialogResult.No; answering No leaves the
                    // login open. Exceptions are swallowed.
                    if (Retornar.Equals(DialogResult.Yes))
                    {
                        DialogResult = DialogResult.No;
                        Close();
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws two 55-pixel blue sample strings on the supplied Graphics: one at (10,10) with
        /// SingleBitPerPixel hinting and one at (10,60) with AntiAlias. The hint is changed on the
        /// Graphics before each DrawString, so each string uses its own setting.
        /// </summary>
        public void FrmLogin_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Graphics formGraphics;
                FontFamily fontFamily = new FontFamily("Segoe UI");
                Font font = new Font(fontFamily, 55, FontStyle.Regular, GraphicsUnit.Pixel);
                SolidBrush solidBrush = new SolidBrush(Color.FromArgb(255, 0, 0, 255));
                string drawStringSingleBitPerPixel = "SingleBitPerPixel";
                string drawStringAntiAlias = "AntiAlias";
                 
                formGraphics = e.Graphics;

                formGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
                formGraphics.DrawString(drawStringSingleBitPerPixel, font, solidBrush,
                   new PointF(10, 10));
                formGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                formGraphics.DrawString(drawStringAntiAlias, font, solidBrush,
                   new PointF(10, 60));
            }
            catch
            { 

            }
        }

        /// <summary>
        /// Authenticates the typed credentials against every row of the nucleo table and marks
        /// which rows to show. It returns true if at least one row accepts the user. The
        /// administrator shortcut returns true without touching the rows, Inicio.user or
        /// Inicio.pass.
        /// </summary>
        public bool Login()
        {
            try
            {
                // One menu slot per nucleo row, indexed by the row's position in the table.
                Inicio.menu0 = new string[JALRAZO.Properties.Settings.Default.nucleo.Rows.Count];
                bool Retorno = false;
                // Shortcut for a fixed administrator login. It needs a non-empty
                // ClaveAdministrador, and because both sides are upper-cased the password match
                // ignores case.
                if (!JALRAZO.Properties.Settings.Default.ClaveAdministrador.Equals("") && txtLogin.Text.ToUpper().Equals("ADMINIGARLE") && txtPassword.Text.ToUpper().Equals(JALRAZO.Properties.Settings.Default.ClaveAdministrador.ToUpper()))
                {
                    Retorno = true;
                    JALRAZO.Properties.Settings.Default.Administrador = true;
                }
                else
                {
                    int k = 0;
                    // Empresas holds company names returned by earlier rows, to detect the same
                    // company reached through more than one row.
                    string[] Empresas = new string[JALRAZO.Properties.Settings.Default.nucleo.Rows.Count];
                    // Reset before the loop. Any row whose reply carries field 5 can set it back
                    // to true, and nothing in the loop clears it again.
                    JALRAZO.Properties.Settings.Default.Administrador = false;
                    bool TieneLogin=false;

                    foreach (System.Data.DataRow row in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                    {
                        try
                        {
                            string DirTrabajo = row["DirTrabajo"].ToString();
                            bool DirectorioEnRed = (bool)row["DirectorioEnRed"];
                            // The security directory replaces DirTrabajo only when both the row
                            // flag and the global setting are true and rutadirtrabajo is not
                            // empty.
                            if ((bool)row["DirectorioSeguridad"] && JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad && !row["rutadirtrabajo"].ToString().Equals(""))
                                DirTrabajo = row["rutadirtrabajo"].ToString()+"\\";

                            string TMenu;
                            TMenu="";
                            // The first part before a dot is the executable base name; "APP.EXE"
                            // gives "APP".
                            string[] tNombreEje = row["nomejec"].ToString().Split(".".ToCharArray());
                            // Login and password are both upper-cased before being sent, so the
                            // check does not depend on the case typed.
                            string comando = Inicio.NUCLEO.autentificardesktop(DirTrabajo + "\\", txtLogin.Text.ToUpper(), txtPassword.Text.ToUpper(), tNombreEje[0].ToUpper()).ToString();

                            // An empty reply, or one starting with "1#ERROR" after trimming and
                            // upper-casing, rejects this row only; the loop goes on with the next
                            // row.
                            if (comando != "" && !comando.ToUpper().Trim().StartsWith("1#ERROR"))
                            {
                                try
                                {
                                    string[] COMANDOSEPARADO;

                                    // Splits into at most 9 fields, so any further separators stay
                                    // inside the ninth. For example,
                                    // "USR1*#DESKTOP#EMP1#DESKTOP#M1#DESKTOP#2" gives "USR1*",
                                    // "EMP1", "M1", "2".
                                    COMANDOSEPARADO = comando.Split(new string[] { "#DESKTOP#" }, 9, StringSplitOptions.None);  
                                    //1#N#2#3#4#5#6
                                    //Usuario#Empresa#Menu#Idioma#VisibleMultiempresa=idioma#Administrador#ControlTamañoFicheros (S-N)
                                    if (COMANDOSEPARADO[0].Contains("*"))
                                    {
                                        row["MostrarInforme"] = true;
                                        row["LanzarEjecutable"] = tNombreEje[0].ToString();
                                    }
                                    else
                                        row["MostrarInforme"] = false;

                                    if (COMANDOSEPARADO.Length > 1)
                                    {
                                        row["nomempresa"] = COMANDOSEPARADO[1].ToString();
                                        // The reply's company name fills NombreMultiempresa only
                                        // when it is empty, so a configured name is kept.
                                        if (row["NombreMultiempresa"].Equals(""))
                                            row["NombreMultiempresa"] = COMANDOSEPARADO[1].ToString();
                                    }
                                    
                                    if (COMANDOSEPARADO.Length > 2 && Inicio.menu0 != null)
                                        Inicio.menu0[JALRAZO.Properties.Settings.Default.nucleo.Rows.IndexOf(row)] = COMANDOSEPARADO[2].ToString().Trim().ToUpper();

                                    // A blank or "0" language falls back to 1. A non-numeric value
                                    // makes int.Parse throw, and the inner catch hides the row
                                    // while fields already written stay set.
                                    if (COMANDOSEPARADO.Length > 3)
                                    {
                                        if (!COMANDOSEPARADO[3].Trim().Equals("") && !COMANDOSEPARADO[3].Trim().Equals("0"))
                                        {
                                            JALRAZO.Properties.Settings.Default.Idioma = int.Parse(COMANDOSEPARADO[3]);
                                        }
                                        else
                                        {
                                            JALRAZO.Properties.Settings.Default.Idioma = 1;
                                        }
                                    }
                                    if (COMANDOSEPARADO.Length > 4)
                                        TMenu = COMANDOSEPARADO[4].ToUpper().Trim();

                                    // Any non-empty field 5 on any accepted row makes the user an
                                    // administrator.
                                    if (COMANDOSEPARADO.Length > 5)
                                    {
                                        if (!COMANDOSEPARADO[5].Equals(""))
                                            JALRAZO.Properties.Settings.Default.Administrador = true;
                                    }
                                    if (COMANDOSEPARADO.Length > 6)
                                    {
                                        // Only "S" (any case, trimmed) switches file-size control
                                        // on; this method never switches it off.
                                        if (COMANDOSEPARADO[6].Trim().ToUpper().Equals("S"))
                                            JALRAZO.Properties.Settings.Default.ControlTamañoFicheros = true;
                                    }

                                    // A non-empty field 7 queues a password-change entry. Its
                                    // parameters are field 7 followed by the trimmed login, and
                                    // field 8 set to "S" asks for the password message. The
                                    // company falls back to nomempresa when NombreMultiempresa is
                                    // empty.
                                    if (COMANDOSEPARADO.Length > 7)
                                    {
                                        bool MensajePass=false;
                                        if (COMANDOSEPARADO.Length > 8)
                                        {
                                            if(COMANDOSEPARADO[8].Trim().ToUpper().Equals("S"))
                                                MensajePass=true;
                                        }
                                        if (!COMANDOSEPARADO[7].Trim().Equals(""))
                                            Inicio.PassCall.Add(new CambiarPassWord() { 
                                                Empresa = row["NombreMultiempresa"].ToString().Equals("") ? row["nomempresa"].ToString() : row["NombreMultiempresa"].ToString(), Ejecutable = row["ejecnucleo"].ToString(), parametros = COMANDOSEPARADO[7] + txtLogin.Text.ToUpper().Trim(), RutaNucleo = DirTrabajo, 
                                                DirectorioEnRed = DirectorioEnRed, MensajePassword = MensajePass 
                                            });
                                    }
                                    // One accepted row is enough for the whole login to succeed.
                                    TieneLogin = true;
                                    row["mostrar"] = true;

                                    // TMenu is non-empty only when at least five fields exist, so
                                    // field 3 is always present when it is read here. With base
                                    // "APP" and language 2, the row stays visible only if TMenu
                                    // contains "APP=2".
                                    if (!TMenu.Equals("") && !COMANDOSEPARADO[3].Trim().Equals("") && !COMANDOSEPARADO[3].Trim().Equals("0"))
                                    {
                                        if (!TMenu.Contains(tNombreEje[0].ToUpper() + "=" + JALRAZO.Properties.Settings.Default.Idioma.ToString()))
                                        {
                                            row["mostrar"] = false;
                                            row["VisibleMultiempresa"] = false;
                                        }
                                    }

                                    // If an earlier row returned the same company name (compared
                                    // trimmed and upper-cased), this row is hidden from the main
                                    // list but flagged visible for multi-company selection.
                                    foreach (string m in Empresas)
                                    {
                                        if (m != null && m.ToUpper().Trim().Equals(COMANDOSEPARADO[1].ToString().ToUpper().Trim()))
                                        {
                                            row["mostrar"] = false;
                                            row["VisibleMultiempresa"] = true;
                                        }
                                    }
                                    Empresas[k] = COMANDOSEPARADO[1].ToString();
                                }
                                catch (Exception)
                                {
                                    // A malformed reply hides only this row.
                                    row["mostrar"] = false; 
                                }
                            }
                            else
                            {
                                row["mostrar"] = false;
                                row["VisibleMultiempresa"] = false;
                            }
                            k++;
                        }
                        catch
                        {
                            // A missing column, a failed bool cast or an exception from the
                            // authentication call hides the row and leaves the loop running.
                            row["mostrar"] = false;
                            row["VisibleMultiempresa"] = false;
                        }
                    }
                    // Credentials are stored trimmed and upper-cased for use after the form
                    // closes.
                    Inicio.user = txtLogin.Text.ToString().Trim().ToUpper();
                    Inicio.pass = txtPassword.Text.ToString().Trim().ToUpper();
                    if (TieneLogin)
                        Retorno = true;
                    else
                    {
                        Retorno= false;
                        
                         string TextoError = JALRAZO.Properties.IdomaSettings.Default.LoginM1_18;
                         string CaptionError = JALRAZO.Properties.IdomaSettings.Default.LoginC1_18;

                        // Shown only when no row accepted the user; the texts are the localized
                        // login-error entries.
                        MensajeError(TextoError, CaptionError);
                    }

                }
                return Retorno;
            }
            catch (Exception ex)
            {
                // An unexpected failure shows the raw exception message, then the localized login
                // error, and returns false.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                MensajeError(JALRAZO.Properties.IdomaSettings.Default.LoginM1_18, JALRAZO.Properties.IdomaSettings.Default.LoginC1_18);
                return false;
            }
        }

        /// <summary>
        /// Same row walk and reply parsing as Login, for a user already identified by Windows. It
        /// calls autentificardesktopdominio with the full working path, the given name and an empty
        /// password. Unlike Login, it also sets Settings.Usuario from the reply, and it stores the
        /// given name unchanged in Inicio.user with an empty Inicio.pass.
        /// </summary>
        public bool LoginDomain(string UsuarioNucleo)
        {
            //Esto se realizara si la autentificacion de dominio es cierta y si tenemos un windows principal
            try
            {
                Inicio.menu0 = new string[JALRAZO.Properties.Settings.Default.nucleo.Rows.Count];
                bool Retorno = false;
                // Still reads the login and password text boxes, so the administrator shortcut
                // depends on what they hold when this is called.
                if (!JALRAZO.Properties.Settings.Default.ClaveAdministrador.Equals("") && txtLogin.Text.ToUpper().Equals("ADMINIGARLE") && txtPassword.Text.ToUpper().Equals(JALRAZO.Properties.Settings.Default.ClaveAdministrador.ToUpper()))
                {
                    Retorno = true;
                    JALRAZO.Properties.Settings.Default.Administrador = true;
                }
                else
                {
                    int k = 0;
                    string[] Empresas = new string[JALRAZO.Properties.Settings.Default.nucleo.Rows.Count];
                    JALRAZO.Properties.Settings.Default.Administrador = false;
                    bool TieneLogin = false;

                    foreach (System.Data.DataRow row in JALRAZO.Properties.Settings.Default.nucleo.Rows)
                    {
                        try
                        {
                            string DirTrabajo = row["DirTrabajo"].ToString();
                            bool DirectorioEnRed = (bool)row["DirectorioEnRed"];
                            if ((bool)row["DirectorioSeguridad"] && JALRAZO.Properties.Settings.Default.DirectorioDeSeguridad && !row["rutadirtrabajo"].ToString().Equals(""))
                                DirTrabajo = row["rutadirtrabajo"].ToString() + "\\";

                            string TMenu;
                            TMenu = "";
                            string[] tNombreEje = row["nomejec"].ToString().Split(".".ToCharArray());
                            // GetFullPath resolves a relative DirTrabajo against the process's
                            // current directory before the call.
                            string comando = Inicio.NUCLEO.autentificardesktopdominio(System.IO.Path.GetFullPath(DirTrabajo), UsuarioNucleo, "", tNombreEje[0].ToUpper()).ToString();
                            if (comando != "" && !comando.ToUpper().Trim().StartsWith("1#ERROR"))
                            {
                                try
                                {
                                    string[] COMANDOSEPARADO;

                                    COMANDOSEPARADO = comando.Split(new string[] { "#DESKTOP#" }, 9, StringSplitOptions.None);
                                    //1#N#2#3#4#5#6
                                    //Usuario#Empresa#Menu#Idioma#VisibleMultiempresa=idioma#Administrador#ControlTamañoFicheros (S-N)
                                    if (COMANDOSEPARADO[0].Contains("*"))
                                    {
                                        row["MostrarInforme"] = true;
                                        row["LanzarEjecutable"] = tNombreEje[0].ToString();
                                        // The remembered user is taken from the reply, with the
                                        // asterisk removed: "USR1*" becomes "USR1". When several
                                        // rows accept, the last accepted row's value stays.
                                        JALRAZO.Properties.Settings.Default.Usuario = COMANDOSEPARADO[0].Replace("*", "").Trim().ToUpper();
                                    }
                                    else
                                    {
                                        row["MostrarInforme"] = false;
                                        JALRAZO.Properties.Settings.Default.Usuario = COMANDOSEPARADO[0].Trim().ToUpper();
                                    }
                                    if (COMANDOSEPARADO.Length > 1)
                                    {
                                        row["nomempresa"] = COMANDOSEPARADO[1].ToString();
                                        if (row["NombreMultiempresa"].Equals(""))
                                            row["NombreMultiempresa"] = COMANDOSEPARADO[1].ToString();
                                    }

                                    if (COMANDOSEPARADO.Length > 2 && Inicio.menu0 != null)
                                        Inicio.menu0[JALRAZO.Properties.Settings.Default.nucleo.Rows.IndexOf(row)] = COMANDOSEPARADO[2].ToString().Trim().ToUpper();


                                    if (COMANDOSEPARADO.Length > 3)
                                    {
                                        if (!COMANDOSEPARADO[3].Trim().Equals("") && !COMANDOSEPARADO[3].Trim().Equals("0"))
                                        {
                                            JALRAZO.Properties.Settings.Default.Idioma = int.Parse(COMANDOSEPARADO[3]);
                                        }
                                        else
                                        {
                                            JALRAZO.Properties.Settings.Default.Idioma = 1;
                                        }
                                    }
                                    if (COMANDOSEPARADO.Length > 4)
                                        TMenu = COMANDOSEPARADO[4].ToUpper().Trim();

                                    if (COMANDOSEPARADO.Length > 5)
                                    {
                                        if (!COMANDOSEPARADO[5].Equals(""))
                                            JALRAZO.Properties.Settings.Default.Administrador = true;
                                    }
                                    if (COMANDOSEPARADO.Length > 6)
                                    {
                                        if (COMANDOSEPARADO[6].Trim().ToUpper().Equals("S"))
                                            JALRAZO.Properties.Settings.Default.ControlTamañoFicheros = true;
                                    }

                                    if (COMANDOSEPARADO.Length > 7)
                                    {
                                        bool MensajePass = false;
                                        if (COMANDOSEPARADO.Length > 8)
                                        {
                                            if (COMANDOSEPARADO[8].Trim().ToUpper().Equals("S"))
                                                MensajePass = true;
                                        }
                                        if (!COMANDOSEPARADO[7].Trim().Equals(""))
                                            Inicio.PassCall.Add(new CambiarPassWord()
                                            {
                                                Empresa = row["NombreMultiempresa"].ToString().Equals("") ? row["nomempresa"].ToString() : row["NombreMultiempresa"].ToString(),
                                                Ejecutable = row["ejecnucleo"].ToString(),
                                                parametros = COMANDOSEPARADO[7] + UsuarioNucleo,
                                                RutaNucleo = DirTrabajo,
                                                DirectorioEnRed = DirectorioEnRed,
                                                MensajePassword = MensajePass
                                            });
                                    }
                                    TieneLogin = true;
                                    row["mostrar"] = true;

                                    if (!TMenu.Equals("") && !COMANDOSEPARADO[3].Trim().Equals("") && !COMANDOSEPARADO[3].Trim().Equals("0"))
                                    {
                                        if (!TMenu.Contains(tNombreEje[0].ToUpper() + "=" + JALRAZO.Properties.Settings.Default.Idioma.ToString()))
                                        {
                                            row["mostrar"] = false;
                                            row["VisibleMultiempresa"] = false;
                                        }
                                    }

                                    foreach (string m in Empresas)
                                    {
                                        if (m != null && m.ToUpper().Trim().Equals(COMANDOSEPARADO[1].ToString().ToUpper().Trim()))
                                        {
                                            row["mostrar"] = false;
                                            row["VisibleMultiempresa"] = true;
                                        }
                                    }
                                    Empresas[k] = COMANDOSEPARADO[1].ToString();
                                }
                                catch (Exception)
                                {
                                    row["mostrar"] = false;
                                }
                            }
                            else
                            {
                                row["mostrar"] = false;
                                row["VisibleMultiempresa"] = false;
                            }
                            k++;
                        }
                        catch
                        {
                            row["mostrar"] = false;
                            row["VisibleMultiempresa"] = false;
                        }
                    }
                    Inicio.user = UsuarioNucleo;
                    Inicio.pass = "";
                    if (TieneLogin)
                        Retorno = true;
                    else
                    {
                        Retorno = false;

                        string MensajeError = JALRAZO.Properties.IdomaSettings.Default.LoginM1_18;
                        string CaptionError = JALRAZO.Properties.IdomaSettings.Default.LoginC1_18;
                    }
                }
                return Retorno;
            }
            catch (Exception)
            {
                // Any exception outside the per-row handlers shows the localized login error and
                // returns false.
                MensajeError(JALRAZO.Properties.IdomaSettings.Default.LoginM1_18, JALRAZO.Properties.IdomaSettings.Default.LoginC1_18);
                return false;
            }

        }

        /// <summary>
        /// Shows the text with an exclamation icon and an OK button. If that call throws, a second
        /// box shows the exception message.
        /// </summary>
        public void MensajeError(string texto, string titulo)
        {
            try 
	        {	        
		        System.Windows.Forms.MessageBox.Show(texto, titulo, System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Exclamation);
	        }
	        catch (Exception ex)
	        {
		        System.Windows.Forms.MessageBox.Show(ex.Message, "FormLogin-MensajeError");
	        }
        
        }

        public void txtLogin_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter moves to the password box; every other key goes through unchanged.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    txtPassword.Focus();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "FormLogin-MensajeError");
            }
        }

        public void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter in the password box submits the form the same way as the accept button.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    cmdAceptar_Click(null, null);
                }
            }
            catch(Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "FormLogin-MensajeError");
            }
        }

        public void VerificarEncuesta(string usuario)
        { 
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            try 
	        {	        
		        // IniciarPantalla catches its own exceptions, so this handler only reports
		        // anything that still escapes it.
		        IniciarPantalla();
	        }
	        catch(Exception ex)
	        {
                System.Windows.Forms.MessageBox.Show(ex.Message, "FormLogin-FormLogin_Load");
	        }
        }
    }
}
