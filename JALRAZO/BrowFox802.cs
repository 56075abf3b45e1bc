/*
 * Takes a message of "#DESKTOP#"-separated fields, loads one or two XML files into a DataSet and
 * shows it in an UltraGrid inside the active MDI child. The grid is either a reused "GridNucleo"
 * control that is only rebound, or a new Brow that also gets its column filter and any saved
 * layout. Browse stores the return-field list and target variable names on the active FormChild.
 * ValorGrid reads them back when Enter or Escape is pressed or a row is double-clicked, so Browse
 * must run first for the same child. ValorGrid then builds a fixed-width value, sends Fox commands
 * through CrearPrgParaFox, hides the grid and detaches its handlers. ClickCellButton launches the
 * executable named in the active row's cells.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using AppControl;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace JALRAZO
{
	/// <summary>
	/// Clase de acceso con el BROWSE de la techlogia FOX802-ONE de JALRAZO
	/// </summary>
	public class BrowFox802
	{
        /// <summary>
        /// Must be set before any method runs, since every method and every catch block
        /// dereferences it.
        /// </summary>
        public FormDesktop _mainForm;//Formulario principal
        /// <summary>
        /// Programa through DirTrabajo are filled from S[7] to S[11] only when Browse creates a new
        /// grid, and are passed to netlayout.
        /// </summary>
        public string Programa = "";
        public string Proceso = "";
        public string Idioma = "";
        public string Usuario = "";
        public string DirTrabajo = "";
        /// <summary>
        /// EjecutableNucleo and MenuNucleo take S[5] and S[6] only when the XML loading finishes
        /// without an exception.
        /// </summary>
        private string EjecutableNucleo = "";
        private string MenuNucleo = "";
        /// <summary>
        /// CampoIndice to CampoMemo2 copy S[12] to S[15] at the end of Browse, in both the reuse
        /// and the create branch.
        /// </summary>
        private string CampoIndice = "";
        private string CampoMemo = "";
        private string CampoDato = "";
        private string CampoMemo2 = "";


        /// <summary>
        /// Metodo que realiza la llamada para abrir el formulario del browse
        /// </summary>
        public UltraGrid Browse(string MensajeRecibido)
        {
            try
            {
                // The first character is dropped and the rest trimmed. An empty message throws, is
                // reported by the outer catch, and Browse returns null.
                string mensaje=MensajeRecibido.Substring(1).ToString().Trim();
                // The count of 16 keeps any later "#DESKTOP#" inside S[15]. Fewer than 16 fields
                // makes S[13] or S[15] throw, so Browse returns null.
                string[] S=mensaje.Split(new string[] {"#DESKTOP#"}, 16, StringSplitOptions.None);
                string dato=S[13];
                string datoDefinido = S[15];
                string campos=S[12].ToString();
                // S[12] lists the fields to return, joined by "+". ValorGrid later parses each one
                // as "width.column[.type]".
                string[] listaCampos = campos.Split("+".ToCharArray());
                // lista holds one string array in slot 0, which ValorGrid reads back as
                // NucleoLista[0].
                ArrayList lista=new ArrayList();
                lista.Add(new string[listaCampos.Length]);
                int i=0;
                foreach (string st in listaCampos)
                {
                    string[] array_conv=(string[])lista[0];
                    array_conv[i]=st.Trim();
                    i+=1;
                }

                DataSet data=new DataSet();
                // Load errors are reported here, and execution goes on with whatever tables were
                // read. A missing "f_w1" then throws in the create branch and ends in the outer
                // catch.
                try
                {
                    data.Tables.Clear();
                    TextReader tr= new StreamReader(S[0]);
                    // Turning xsd:date into xsd:string makes date columns load as their raw text,
                    // not as DateTime values.
                    String ll = tr.ReadToEnd().Replace("xsd:date", "xsd:string");
                    
                    tr.Close();
                    XmlDataDocument xmldataDoc = new XmlDataDocument();
                    // A null resolver stops external resources from being fetched while the XML is
                    // parsed.
                    xmldataDoc.XmlResolver = null;
                    xmldataDoc.LoadXml(ll);
                    XmlNodeReader reader= new XmlNodeReader(xmldataDoc);
                    // ReadSchema builds the tables from the inline schema. The first file must
                    // contain the table "f_w1".
                    data.ReadXml(reader,XmlReadMode.ReadSchema);
                    reader.Close();

                    DataColumn[] parentColumns=new DataColumn[1];
                    // S[4] names the key column, which must exist under the same name in both
                    // tables.
                    parentColumns[0]=data.Tables["f_w1"].Columns[S[4]];

                    // The file is deleted only after a successful read, so a file that failed to
                    // load stays on disk.
                    File.Delete(S[0]);

                    // S[2] is optional. Without it the DataSet has a single band.
                    if (File.Exists(S[2]))
                    {
                        TextReader tr2= new StreamReader(S[2]);
                        String ll2 = tr2.ReadToEnd().Replace("xsd:date", "xsd:string");
                        tr2.Close();
                        XmlDataDocument xmldataDoc2 = new XmlDataDocument();
                        xmldataDoc2.XmlResolver = null;
                        xmldataDoc2.LoadXml(ll2);
                        XmlNodeReader reader2= new XmlNodeReader(xmldataDoc2);
                        // Reading into the same DataSet adds "f_w2" next to "f_w1".
                        data.ReadXml(reader2,XmlReadMode.ReadSchema);
                        reader2.Close();

                        DataColumn[] childColumns=new DataColumn[1];
                        childColumns[0]=data.Tables["f_w2"].Columns[S[4]];

                        // createConstraints is false, so child rows without a matching parent do
                        // not throw. The relation gives the grid its second band.
                        data.Relations.Add("f_cod_art",parentColumns,childColumns,false);
                        File.Delete(S[2]);
                    }

                    EjecutableNucleo=S[5];
                    MenuNucleo=S[6];
                }
                catch (Exception ex)
                {
                    _mainForm.MostrarMensaje(ex.Message, "Error al intentar abrir una nueva ventana", false, ex);
                }
                UltraGrid browserciclonet = null;
                // A null ActiveMdiChild throws here and goes to the outer catch. In the reuse
                // branch the filter, the layout and Programa to DirTrabajo are left as they were.
                if (_mainForm.ActiveMdiChild.Controls.Find("GridNucleo",false).Length>0)
                {
                    browserciclonet = _mainForm.ActiveMdiChild.Controls["GridNucleo"].Controls["GridBrowse"] as UltraGrid;
                    browserciclonet.BeginUpdate();
                    // DataTable.ToString returns the table name, so this binds to the first table
                    // read.
                    browserciclonet.SetDataBinding(data, data.Tables[0].ToString());
                    ((FormChild)_mainForm.ActiveMdiChild).NucleoLista=lista;
                    ((FormChild)_mainForm.ActiveMdiChild).NucleoDato=dato;
                    ((FormChild)_mainForm.ActiveMdiChild).NucleoDatoDefinido=datoDefinido;
            
                    // ValorGrid sends the grid back and hides it, so it is brought forward and
                    // shown again here.
                    _mainForm.ActiveMdiChild.Controls["GridNucleo"].BringToFront();
                    _mainForm.ActiveMdiChild.Controls["GridNucleo"].Show();
                   

                    browserciclonet.EndUpdate();
                }
                else
                {
                    // The new Brow gets this instance, and its inner "GridBrowse" becomes the
                    // returned grid.
                    Brow b=new Brow(_mainForm, this);
                    browserciclonet = b.Controls["GridBrowse"] as UltraGrid;
                    browserciclonet.BeginUpdate();
                    b.Name="GridNucleo";
                    b.rec=1;
                    UltraGridBand ugb=new UltraGridBand("",-1);
                    browserciclonet.DisplayLayout.BandsSerializer.Add(ugb);
                    browserciclonet.DataSource = data;
                    // The create branch binds explicitly to "f_w1". A missing table throws here.
                    browserciclonet.DataMember=data.Tables["f_w1"].TableName;
                    ((FormChild)_mainForm.ActiveMdiChild).NucleoLista=lista;
                    ((FormChild)_mainForm.ActiveMdiChild).NucleoDato=dato;
                    ((FormChild)_mainForm.ActiveMdiChild).NucleoDatoDefinido=datoDefinido;
                    _mainForm.ActiveMdiChild.Controls.Add(b);
                    b.Dock=DockStyle.Fill;
                    // Band 0 is filtered with S[1]. Band 1 exists only when the relation was
                    // added, and is filtered with S[3].
                    if (browserciclonet.DisplayLayout.Bands.Count>0)
                    {
                        FiltroColumnas(browserciclonet.DisplayLayout.Bands[0],S[1]);
                    }
                    if (browserciclonet.DisplayLayout.Bands.Count>1 && browserciclonet.DisplayLayout.Bands.Count > 0)
                    {
                        FiltroColumnas(browserciclonet.DisplayLayout.Bands[1],S[3]);
                    }

                    Programa=S[7];
                    Proceso=S[8];
                    Idioma=S[9];
                    Usuario=S[10];
                    DirTrabajo=S[11];

                    // netlayout returns the stored layout XML for this program, process, language
                    // and user. Blank text means there is no saved layout.
                    string layData=Inicio.NUCLEO.netlayout(DirTrabajo,Programa,Proceso,Idioma, Usuario, "").ToString();
                    if (!layData.Trim().Equals(""))
                    {
                        // The stream is flushed and rewound to position 0. Without that,
                        // LoadFromXml would start reading at the end and find nothing.
                        MemoryStream ms=new MemoryStream();
                        StreamWriter sw=new StreamWriter(ms);
                        sw.Write(layData);
                        sw.Flush();
                        ms.Position=0;
                        browserciclonet.DisplayLayout.LoadFromXml(ms);
                        // diseñocargado records whether a saved layout was applied.
                        b.diseñocargado=true;
                    }
                    else
                    {
                        b.diseñocargado = false;
                    }
                    b.Focus();
                    b.BringToFront();
                    b.Show();

                    browserciclonet.EndUpdate();
                }

                CampoIndice=S[12];
                CampoMemo=S[13];
                CampoDato=S[14];
                CampoMemo2=S[15];

                return browserciclonet;
            }
            catch (Exception ex)
            {
                // Any failure in Browse is reported with the failing method and module, and null
                // is returned.
                _mainForm.MostrarMensaje(ex.Message + "    Dll: " + ex.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + ex.TargetSite.Name + "  -  " + ex.TargetSite.ToString(), false, ex);
                return null;
            }
        }
		
		/// <summary>
		/// Metodo que ordena las columnas de los datos a mostrar segun el filtro deseado
		/// </summary>
		public void FiltroColumnas(UltraGridBand UGB,string CadenaFiltro)
		{
            try
            {
                // Line breaks become commas and all quotes are removed. Each entry is
                // "column=caption[:type]". For example, "cod=Codigo:E" gives dc1 "cod", dc2
                // "Codigo" and dc3 "E".
                string s=CadenaFiltro.Replace("\r\n",",").Replace("\"","").Replace("'","");
                // dc1 holds the column key, dc2 the caption and dc3 the upper-cased type code.
                DataTable dt= new DataTable();
                dt.Columns.Add(new DataColumn("dc1",System.Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("dc2",System.Type.GetType("System.String")));
                dt.Columns.Add(new DataColumn("dc3",System.Type.GetType("System.String")));
                DataColumn[] keyCols = new DataColumn[1];
                keyCols[0] = dt.Columns["dc1"];
                // The key is set before the rows are added, so a column named twice throws at
                // Rows.Add and only its first entry counts.
                dt.PrimaryKey = keyCols;
                string[] array=s.Split(",".ToCharArray());
                foreach (string entrada in array)
                {
                    string n=entrada;
                    // An entry without '=' throws at arrnuevo[1]. The error is swallowed, no row
                    // is added, and the entry is skipped.
                    try
                    {
                        string tipo="";
                        // Only the text before the first ':' and the part after it are used. With
                        // no ':', the type is empty.
                        string[] da=entrada.Split(":".ToCharArray());
                        if (da.Length>1)
                        {
                            n=da[0].ToString().Trim();
                            tipo=da[1].ToString().Trim().ToUpper();
                        }

                        string[] arrnuevo=n.Split("=".ToCharArray());
                        // A row's index is its position among accepted entries only. For
                        // "b=B,x,a=A", "b" gets position 0 and "a" gets position 1.
                        DataRow dr=dt.Rows.Add(new object[] {arrnuevo[0].Trim(), arrnuevo[1].Trim(), tipo});
                        // Entries naming columns not in this band still add a row but set no
                        // position.
                        if (UGB.Columns.Exists(arrnuevo[0].Trim()))
                        {
                            UGB.Columns[arrnuevo[0].Trim()].Header.VisiblePosition=dt.Rows.IndexOf(dr);
                        }
                    }
                    catch
                    {}
                }

                // Second pass: columns named in the filter get captions and styles, and all others
                // are hidden.
                foreach (UltraGridColumn ugc in UGB.Columns)
                {
                    DataRow dr=dt.Rows.Find( ugc.Key);
                    if (dr!=null)
                    {
                        // E allows editing, B disables the cell, C shows it as a button and H
                        // hides it. Only the first match applies, and other codes keep the
                        // defaults.
                        if (dr["dc3"].ToString().Equals("E"))
                                ugc.CellActivation=Activation.AllowEdit;
                        else if (dr["dc3"].ToString().Equals("B"))
                            ugc.CellActivation = Activation.Disabled;
                        else if (dr["dc3"].ToString().Equals("C"))
                                ugc.Style=ColumnStyle.Button;
                        else if (dr["dc3"].ToString().Equals("H"))
                            ugc.Hidden=true;
                        ugc.Header.Caption=dr["dc2"].ToString();
                        // A MaxLength of -1 leaves the width alone. Up to 100 gives 10 pixels per
                        // character, so 8 gives 80 and 0 gives 0. Larger values are capped at
                        // 1000.
                        if (ugc.MaxLength !=-1){
                            if (ugc.MaxLength < 101)
                            {
                                ugc.Width=ugc.MaxLength*10;
                            }
                            else
                            {
                                ugc.Width=1000;
                            }
                        }
                    }
                    else
                    {
                        ugc.Hidden=true;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors in the filter are reported, and the columns keep whatever state they
                // reached.
                _mainForm.MostrarMensaje(e.Message, "¡Lanzar tarea, ha ocurrido un error!-" + e.TargetSite.Name, false, e);
            }
        }

        /// <summary>
        /// capturo en este evento doble click de la fila del grid de browse para para Mandarla a Windows Fox
        /// </summary>
        public void ValorGridRow(object sender,Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            try
            {
                // Filter and group-by rows are ignored. Any other row is handled as if Enter were
                // pressed, since (char)Keys.Enter is '\r'.
                if (!e.Row.IsFilterRow && !e.Row.IsGroupByRow)
                {
                    System.Windows.Forms.KeyPressEventArgs k=new KeyPressEventArgs('\r');
                    ValorGrid(sender,k);
                }
            }
            catch (Exception ex)
            {
                _mainForm.MostrarMensaje(ex.Message + "    Dll: " + ex.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + ex.TargetSite.Name + "  -  " + ex.TargetSite.ToString(), false, ex);
            }
        }
		
		/// <summary>
		/// Metodo que realiza la llamada  al proceso de lectura del browse por eso saco de aqui los valores leidos con el keypress
		/// </summary>
		public void ValorGrid(object sender, KeyPressEventArgs e)
		{
            try
            {
                // Enter returns the active row, and Escape cancels with an empty value.
                if (e.KeyChar==(char)Keys.Enter || e.KeyChar==(char)Keys.Escape)
                {
                    // The row count comes from the DataSet table named by the grid's DataMember.
                    // An empty table goes to the else branch, which sends no Fox command.
                    if (((DataSet)((UltraGrid)((FormChild)_mainForm.ActiveMdiChild).Controls["GridNucleo"].Controls["GridBrowse"]).DataSource).Tables[((UltraGrid)((FormChild)_mainForm.ActiveMdiChild).Controls["GridNucleo"].Controls["GridBrowse"]).DataMember].Rows.Count>0)
                    {
                        UltraGridRow ugr=((UltraGrid)((FormChild)_mainForm.ActiveMdiChild).Controls["GridNucleo"].Controls["GridBrowse"]).ActiveRow;
                        // A null, filter or group-by active row does nothing, and the grid stays
                        // visible with its handlers attached.
                        if (ugr!=null && !ugr.IsFilterRow && !ugr.IsGroupByRow)
                        {
                            string nomcampo="";
                            string[] camposDevolver;
                            string CadenaEnviarValor="";
                            string CadenaEnviarValorAux="";
                            string temp2;

                            // NucleoDato "0" or empty means there is no Fox variable to fill. This
                            // branch covers Enter with a target variable.
                            if (((FormChild)_mainForm.ActiveMdiChild).NucleoDato!="0" &&  ((FormChild)_mainForm.ActiveMdiChild).NucleoDato!="" && ugr != null && !ugr.IsFilterRow && e.KeyChar==(char)Keys.Enter)
                            {
                                camposDevolver=(string[])((FormChild)_mainForm.ActiveMdiChild).NucleoLista[0];
                                foreach(string x in camposDevolver)
                                {
                                    // "10.cod.N" pads the value on the left to 10 characters. "D"
                                    // removes '-' and trims. Anything else pads on the right, so
                                    // "AB" with "5.cod" gives "AB   ". Longer values are never
                                    // cut.
                                    string[] partesCampo=x.Trim().Split(".".ToCharArray());
                                    try
                                    {
                                        
                                        nomcampo=partesCampo[1];
                                        CadenaEnviarValorAux=((UltraGrid)((FormChild)_mainForm.ActiveMdiChild).Controls["GridNucleo"].Controls["GridBrowse"]).ActiveRow.Cells[partesCampo[1]].Value.ToString();

                                        if (partesCampo.Length>2 && partesCampo[2].ToString().Trim().ToUpper().Equals("N"))
                                            CadenaEnviarValorAux=CadenaEnviarValorAux.PadLeft(int.Parse(partesCampo[0].ToString()),' ');
                                        else if (partesCampo.Length>2 && partesCampo[2].ToString().Trim().ToUpper().Equals("D"))
                                            CadenaEnviarValorAux=CadenaEnviarValorAux.ToString().Replace("-","").Trim();
                                        else
                                            CadenaEnviarValorAux=CadenaEnviarValorAux.PadRight(int.Parse(partesCampo[0].ToString()),' ');

                                    }
                                    catch (Exception ex)
                                    {
                                            // An entry without a width or column, or a cell that
                                            // cannot be read, shows a message and adds an empty
                                            // string. Later fields then move left of their
                                            // expected offsets.
                                            MessageBox.Show(ex.Message +"  Columna:"+nomcampo,"ValorGrid");
                                            CadenaEnviarValorAux="";
                                    }
                                    CadenaEnviarValor=CadenaEnviarValor + CadenaEnviarValorAux;
                                }
                                // The concatenated fields are stored into the Fox variable, then
                                // Enter is sent. The two Fox commands are joined by "#DSKNET#". A
                                // "'" in a value is written as CHR(39) so it cannot end the literal.
                                _mainForm.CrearPrgParaFox("Store '" + CadenaEnviarValor.Replace("'", "'+CHR(39)+'") + "' to " + ((FormChild)_mainForm.ActiveMdiChild).NucleoDato.ToString() +"#DSKNET#Keyboard '{ENTER}'");
                            }
                            else if (((FormChild)_mainForm.ActiveMdiChild).NucleoDato!="0" && ((FormChild)_mainForm.ActiveMdiChild).NucleoDato!="")
                            {
                                // Escape with a target variable stores an empty string. If
                                // NucleoDatoDefinido is set, it also stores .F. to that variable,
                                // joined with ';'.
                                temp2="";
                                if (!((FormChild)_mainForm.ActiveMdiChild).NucleoDatoDefinido.Trim().Equals(""))
                                    temp2=";store .F. to "+((FormChild)_mainForm.ActiveMdiChild).NucleoDatoDefinido.Trim();
                                _mainForm.CrearPrgParaFox("Store '' to " + ((FormChild)_mainForm.ActiveMdiChild).NucleoDato.ToString() + temp2 + "#DSKNET#Keyboard '{ENTER}'");
                            }
                            else
                            {
                                // Without a target variable, only the Enter keystroke is sent.
                                _mainForm.CrearPrgParaFox("Keyboard '{ENTER}'");
                            }

                            // After the commands are sent, the grid is hidden. Focus goes back to
                            // the hosted window, and ValorGrid and ValorGridRow are unsubscribed
                            // from the grid.
                            _mainForm.ActiveMdiChild.Controls["GridNucleo"].SendToBack();
                            _mainForm.ActiveMdiChild.Controls["GridNucleo"].Hide();
                            // Only a child named "Hijo" whose first control is
                            // "ApplicationControl" has its embedded window brought to the
                            // foreground.
                            if (_mainForm.ActiveMdiChild.Name.Trim() == "Hijo" && _mainForm.ActiveMdiChild.Controls.Count > 0 && _mainForm.ActiveMdiChild.Controls[0].Name.Trim() == "ApplicationControl") {
                                Setfore(((ApplicationControl)_mainForm.ActiveMdiChild.Controls["ApplicationControl"]).appWin);
                            }

                            ((UltraGrid)((FormChild)_mainForm.ActiveMdiChild).Controls["GridNucleo"].Controls["GridBrowse"]).KeyPress-= new KeyPressEventHandler(ValorGrid);
                            ((UltraGrid)((FormChild)_mainForm.ActiveMdiChild).Controls["GridNucleo"].Controls["GridBrowse"]).DoubleClickRow -=new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(ValorGridRow);
                        }
                    }
                    else
                    {
                        // With no rows, the grid is closed the same way, but nothing is sent to
                        // Fox.
                        _mainForm.ActiveMdiChild.Controls["GridNucleo"].SendToBack();
                        _mainForm.ActiveMdiChild.Controls["GridNucleo"].Hide();
                        if (_mainForm.ActiveMdiChild.Name.Trim() == "Hijo" && _mainForm.ActiveMdiChild.Controls.Count > 0 && _mainForm.ActiveMdiChild.Controls[0].Name.Trim() == "ApplicationControl")
                        {
                            Setfore(((ApplicationControl)_mainForm.ActiveMdiChild.Controls["ApplicationControl"]).appWin);
                        }
                        ((UltraGrid)((FormChild)_mainForm.ActiveMdiChild).Controls["GridNucleo"].Controls["GridBrowse"]).KeyPress-= new KeyPressEventHandler(ValorGrid);
                        ((UltraGrid)((FormChild)_mainForm.ActiveMdiChild).Controls["GridNucleo"].Controls["GridBrowse"]).DoubleClickRow -=new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(ValorGridRow);
                    }
                }
            }
            catch (Exception ex)
            {
                _mainForm.MostrarMensaje(ex.Message + "    Dll: " + ex.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + ex.TargetSite.Name + "  -  " + ex.TargetSite.ToString(), false, ex);
            }
		}

        /// <summary>
        /// Win32 SetForegroundWindow, used by Setfore.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// capturo en este evento click de la celda del grid de browse para Lanzar Ejecutables Referenciados en la celda asignada como Boton
        /// </summary>
        public void ClickCellButton(object sender, CellEventArgs e)
        {
            try
            {
                // The grid's active row is used, not the cell passed in the event arguments.
                UltraGridRow ugr = ((UltraGrid)((FormChild)_mainForm.ActiveMdiChild).Controls["GridNucleo"].Controls["GridBrowse"]).ActiveRow;
                if (ugr != null && !ugr.IsFilterRow && !ugr.IsGroupByRow)
                {
                    // Only rows that have "ejec_nu", "pop_menu" and "dirtrabajo" columns launch
                    // anything. Clicks on other rows do nothing.
                    if (ugr.Band.Columns.Exists("ejec_nu") && ugr.Band.Columns.Exists("pop_menu") && ugr.Band.Columns.Exists("dirtrabajo"))
                    {
                        // The launcher is created on first use and kept on the main form for later
                        // clicks.
                        if (_mainForm.LEN == null)
                            _mainForm.LEN = new LanzarEjecutableNucleo();
                        string titulventana = "";
                        string empresa = "";
                        string ElError = "";
                        // The title is read as "company :title". The character just before ':'
                        // is dropped, and the title keeps any leading space: "Ventas : Pedidos"
                        // gives "Ventas" and " Pedidos". A ':' at index 0 throws and is caught
                        // below.
                        if (_mainForm.ActiveMdiChild.Text.Contains(":"))
                        {
                            titulventana = _mainForm.ActiveMdiChild.Text.Substring(_mainForm.ActiveMdiChild.Text.IndexOf(":") + 1);
                            empresa = _mainForm.ActiveMdiChild.Text.Substring(0, _mainForm.ActiveMdiChild.Text.IndexOf(":") - 1);
                        }
                        else
                        {
                            // Without ':', the whole window text is the title and the company is
                            // empty.
                            titulventana = _mainForm.ActiveMdiChild.Text;
                            empresa = "";
                        }
                        // The menu value is wrapped in double quotes. The error returned in ElError is
                        // not used afterwards.
                        _mainForm.LEN.LanzarExe("\"" + ugr.Cells["pop_menu"].Value.ToString() + "\"", _mainForm, titulventana, ugr.Cells["ejec_nu"].Value.ToString(), ref ElError, ugr.Cells["dirtrabajo"].Value.ToString(), true, empresa);
                    }
                }
            }
            catch (Exception ex)
            {
                _mainForm.MostrarMensaje(ex.Message + "    Dll: " + ex.TargetSite.Module.FullyQualifiedName, Properties.IdomaSettings.Default.MensajeError1_18 + "-" + ex.TargetSite.Name + "  -  " + ex.TargetSite.ToString(), false, ex);
            }
        }

        /// <summary>
        /// Brings the given window handle to the foreground. The Boolean result of the Win32 call
        /// is discarded.
        /// </summary>
        public void Setfore(IntPtr handle)
        {
            SetForegroundWindow(handle);
        }
    }
}
