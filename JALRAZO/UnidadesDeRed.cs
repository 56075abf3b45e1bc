/*
 * Maps and unmaps network drive letters through NetworkDrive and chooses free letters to map,
 * updating the connection icon on the desktop form when one is set. ConectarUnidadDeRed maps a
 * share only when it is marked as a network directory and the letter is not ready.
 * DesconectarUnidadDeRed unmaps either one letter or the network entries of the nucleo settings
 * table, and DameUnidadLibre hands out letters from a table of those in use. UR holds the last
 * helper created and DT caches letters for the life of the instance.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace JALRAZO
{
    class UnidadesDeRed
    {
        public NetworkDrive UR;
        /// <summary>
        /// Drive letters in the "X:\" form of DriveInfo.Name, filled on the first DameUnidadLibre
        /// call and extended with each letter handed out, so later calls on the same instance skip
        /// it even if it was never mapped.
        /// </summary>
        public DataTable DT;
        public FormDesktop _mainForm;
        /// <summary>
        /// Returns false only when an exception occurs, with UR cleared and the icon set to off;
        /// when nothing needs mapping, because the flag is off or the drive is ready, it returns
        /// true without touching the icon.
        /// </summary>
        public bool ConectarUnidadDeRed(string unidadred, bool directorioenred, string rutadirtrabajo, bool unidadredpersistent, string usuariored, string contraseñared)
        {
            bool retorno = true;
            try
            {
                // An invalid drive name makes DriveInfo throw, which lands in the catch and
                // returns false.
                DriveInfo dInfo = new DriveInfo(unidadred);

                if (directorioenred == true && !dInfo.IsReady)
                {
                    this.UR = new NetworkDrive();
                    UR.LocalDrive = unidadred;
                    UR.ShareName = rutadirtrabajo;
                    // Force is set for every mapping; both branches map with the same credentials
                    // and differ only in Persistent being set.
                    UR.Force = true;
                    if (unidadredpersistent == true)
                    {
                        UR.Persistent = true;
                        UR.MapDrive(usuariored, contraseñared);
                    }
                    else
                    {
                        UR.MapDrive(usuariored, contraseñared);
                    }

                    if (_mainForm != null)
                    {
                        _mainForm.imgconexion.BackgroundImage = JALRAZO.Properties.Resources.on;
                    }
                }
            }
            catch (Exception ez)
            {
                this.UR = null;
                retorno = false;
                if (_mainForm != null)
                {
                    _mainForm.imgconexion.BackgroundImage = JALRAZO.Properties.Resources.off;
                }
            }
            return retorno;
        }

        /// <summary>
        /// With an empty UnidadRed, each settings row whose DirectorioEnRed is true has its letter
        /// unmapped, but only when DesconectarTodos is true; with a letter given, only that letter
        /// is unmapped and the icon is left unchanged. All errors are swallowed.
        /// </summary>
        public void DesconectarUnidadDeRed(bool DesconectarTodos, string UnidadRed)
        {
            try
            {
                if (UnidadRed.Equals(""))
                {
                    foreach (DataRow drU in Properties.Settings.Default.nucleo.Rows)
                    {
                        // Each row has its own catch, so a row with a missing or non-boolean
                        // DirectorioEnRed, or a failed unmap, does not stop the others.
                        try
                        {
                            if (((Boolean)drU["DirectorioEnRed"]) == true && DesconectarTodos != false || drU["UnidadRed"].ToString().ToUpper().Equals(UnidadRed.ToUpper()) && !UnidadRed.Equals(""))
                            {
                                // A fresh helper is built from the row's letter and share,
                                // unmapped and dropped, and the icon is set to off after each one.
                                UR = new NetworkDrive();
                                UR.LocalDrive = drU["UnidadRed"].ToString();
                                UR.ShareName = drU["rutadirtrabajo"].ToString();
                                UR.Force = true;
                                if (UR != null)
                                {
                                    UR.UnMapDrive();
                                    UR = null;
                                    if (_mainForm != null)
                                    {
                                        _mainForm.imgconexion.BackgroundImage = JALRAZO.Properties.Resources.off;
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                else
                {
                    // Here UR keeps the helper afterwards, and Force is not set.
                    UR = new NetworkDrive();
                    UR.LocalDrive = UnidadRed;
                    UR.UnMapDrive();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Returns the chosen letter as "X:\", or an empty string when none is free or an error was
        /// shown in a message box.
        /// </summary>
        public string DameUnidadLibre()
        {
            string UnidadDisponible = "";
            try
            {
                bool unidaddiposnible = false;
                if (DT == null)
                {
                    DT = new DataTable();
                    DataColumn cd1 = new DataColumn("DRIVE", System.Type.GetType("System.String"));
                    DT.Columns.Add(cd1);
                    //Agregamos las unidades ya ocupadas
                    DriveInfo[] myDrives = DriveInfo.GetDrives();
                    foreach (DriveInfo drive in myDrives)
                    {
                        DataRow drA = DT.NewRow();
                        drA["DRIVE"] = drive.Name.Trim();
                        DT.Rows.Add(drA);
                    }
                    DT.PrimaryKey = new DataColumn[] { DT.Columns["DRIVE"] };
                }
                // The loop runs i from 'Z' (90) down to 66, so 'A' itself is never offered.
                int indiceminimo = Convert.ToInt16('A');
                int indicemaximo = Convert.ToInt16('Z');
                //Comprobamos primero P:, luego N:, luego S: y sino ninguna de estas tres cogemos la libre 
                DataRow drBP = DT.Rows.Find(@"P:\");
                DataRow drBN = DT.Rows.Find(@"N:\");
                DataRow drBS = DT.Rows.Find(@"S:\");

                if (drBP == null)
                {
                    UnidadDisponible = @"P:\";
                    unidaddiposnible = true;
                    drBP = DT.NewRow();
                    drBP["DRIVE"] = @"P:\";
                    DT.Rows.Add(drBP);

                }
                else if (drBN == null)
                {
                    UnidadDisponible = @"N:\";
                    unidaddiposnible = true;
                    drBN = DT.NewRow();
                    drBN["DRIVE"] = @"N:\";
                    DT.Rows.Add(drBN);
                }
                else if (drBS == null)
                {
                    UnidadDisponible = @"S:\";
                    unidaddiposnible = true;
                    drBS = DT.NewRow();
                    drBS["DRIVE"] = @"S:\";
                    DT.Rows.Add(drBS);
                }
                else
                {
                    // From Z: down to B:, the first letter not in DT is taken and reserved; if Z:
                    // and Y: are in use, X:\ is returned.
                    for (int i = indicemaximo; i > indiceminimo; i--)
                    {
                        char pletra = (char)i;

                        DataRow dr = DT.Rows.Find(pletra.ToString().ToUpper() + @":\");
                        if (dr == null)
                        {
                            UnidadDisponible = pletra.ToString().ToUpper() + @":\";
                            DataRow drA2 = DT.NewRow();
                            drA2["DRIVE"] = pletra.ToString().ToUpper() + @":\";
                            DT.Rows.Add(drA2);
                            unidaddiposnible = true;
                            break;
                        }
                    }
                }
                // Only the loop can leave no letter; the user is told and the empty string is
                // returned.
                if (!unidaddiposnible)
                {
                    MessageBox.Show("No dispone de ninguna unidad libre en su equipo, desconecte alguna unidad y vuelva a intentarlo.", "No dispone de unidades libres");
                }
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
            return UnidadDisponible;
        }
    }
}
