/*
 * Turns the rows of a static input table into three in-memory tables (the company and its period,
 * distinct sites, distinct staff), shows the BP form as a modal dialog, and fills that form's
 * controls from those tables. The static fields carry the state between the steps: lbtp must be
 * filled before call runs, and call then rebuilds dlsoci, dlsit and dlsper. exucuteApresLoadFormBP
 * only reads those three tables, so it has data to show only after call has filled them. Both call
 * and calllxxx also set BP.isexucfromBravetraPaie to true before the form opens.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace WindowsFormsApplication1
{
    public class ExecuteFromBRAVETRAPaie
    {
        /// <summary>
        /// Input table, set from outside before call runs. Each row must have the columns read
        /// below; if a column is missing, the read throws and that row is skipped by the per-row
        /// catch.
        /// </summary>
        public static DataTable lbtp = new DataTable();
        /// <summary>
        /// These tables are shared by call and exucuteApresLoadFormBP, and their contents last
        /// until the next call resets them.
        /// </summary>
        static DataTable dlsper = new DataTable();
        static DataTable dlsoci = new DataTable();
        static DataTable dlsit = new DataTable();

        public void call(Form _Mdiii)
        {
            try
            {
                WindowsFormsApplication1.BP.isexucfromBravetraPaie = true;
            }
            catch { }

            // Clearing the structure and the data makes each call start from empty tables. Without
            // Columns.Clear, the Add calls below would throw on duplicate column names, and their
            // catch would swallow the error.
            try { dlsper.Columns.Clear(); dlsoci.Columns.Clear(); dlsit.Columns.Clear(); }
            catch { }
            try { dlsper.Rows.Clear(); dlsoci.Rows.Clear(); dlsit.Rows.Clear(); }
            catch { }
            try { dlsper.Clear(); dlsoci.Clear(); dlsit.Clear(); }
            catch { }

            // Holds a single row: the company name and the period start and end.
            try { dlsoci.Columns.Add("intitule", Type.GetType("System.String")); 
                dlsoci.Columns.Add("per_dateDebut", Type.GetType("System.DateTime"));
                dlsoci.Columns.Add("per_dateFin", Type.GetType("System.DateTime"));
            }
            catch { }
            try { dlsit.Columns.Add("id_site", Type.GetType("System.Int32"));
                dlsit.Columns.Add("intitule", Type.GetType("System.String"));
            }
            catch { }
            try { 
                // The column order must match the object array added to dlsper below, because
                // Rows.Add assigns values by position.
                dlsper.Columns.Add("matricule", Type.GetType("System.String")); 
                dlsper.Columns.Add("nom", Type.GetType("System.String")); 
                dlsper.Columns.Add("prenom", Type.GetType("System.String"));
                dlsper.Columns.Add("nom_prenom", Type.GetType("System.String"));
                dlsper.Columns.Add("id_site", Type.GetType("System.Int32"));
                dlsper.Columns.Add("group", Type.GetType("System.String"));
                dlsper.Columns.Add("email", Type.GetType("System.String"));
            }
                catch { }  

            try
            {
                // Both dictionaries are used only as sets (each value equals its key). They keep
                // one site row per scaled entity id and one staff row per id_Personnel.
                System.Collections.Generic.Dictionary<int, int> dicPersonnel = new System.Collections.Generic.Dictionary<int, int>();
                System.Collections.Generic.Dictionary<int, int> dicEntite = new System.Collections.Generic.Dictionary<int, int>();
                
                if (lbtp != null && lbtp.Rows.Count > 0)
                {
                    int errorCount = 0;
                    for (int i = 0; i < lbtp.Rows.Count; i++)
                    {
                        try
                        {
                            // Concatenating with "" turns DBNull into an empty string, so a null
                            // or blank designation becomes "Non-défini".
                            string entite = "" + lbtp.Rows[i]["entite_designation"];
                            if (entite.Trim().Equals(""))
                            {
                                entite = "Non-défini";
                            }
                            string matripersonnel = "" + lbtp.Rows[i]["matricule"];
                            string persnom = "" + lbtp.Rows[i]["pers_nom"];
                            string persprenom = "" + lbtp.Rows[i]["pers_prenom"];
                            string pers_nomPrenom = "" + lbtp.Rows[i]["NomPrenom"];
                            string persEmail = "" + lbtp.Rows[i]["pers_email"];
                            string persgroupe = "";

                            int id_personnel = 0;
                            try
                            {
                                // If the parse fails, id_personnel stays 0. All such rows then
                                // share the key 0, and only the first of them is added to dlsper.
                                id_personnel = int.Parse("" + lbtp.Rows[i]["id_Personnel"]);
                            }
                            catch { }

                            int id_EntiteDepart = 0;
                            try
                            {
                                id_EntiteDepart = int.Parse("" + lbtp.Rows[i]["id_EntiteDepart"]);
                            }
                            catch { }

                            // The entity id is scaled to form the site id, for example 7 becomes
                            // 7000. A zero, negative or unparsable id ends up as -9999, so all
                            // those rows fall into one site. In the default unchecked context, an
                            // id above int.MaxValue/1000 wraps around.
                            id_EntiteDepart = id_EntiteDepart * 1000;

                            if (!(id_EntiteDepart > 0))
                            {
                                id_EntiteDepart = -9999;
                            }

                            // Societe
                            try
                            {
                                // Only the first row supplies the company name and period. The
                                // raisonSocial and dates of later rows are ignored.
                                if (i == 0)
                                {
                                    dlsoci.Rows.Add(new object[] { 
                                        "" + lbtp.Rows[i]["raisonSocial"],
                                        lbtp.Rows[i]["per_dateDebut"],
                                        lbtp.Rows[i]["per_dateFin"]
                                    });
                                }
                            }
                            catch { }

                            // dlsit
                            try
                            {
                                // The first designation seen for a site id is kept. A later row
                                // with the same id but a different designation adds nothing.
                                if (!dicEntite.ContainsKey(id_EntiteDepart))
                                {
                                    dlsit.Rows.Add(new object[] {
                                        id_EntiteDepart,
                                        entite
                                    });
                                    dicEntite.Add(id_EntiteDepart, id_EntiteDepart);
                                }
                            }
                            catch { }

                            try
                            {
                                // Each person row stores the scaled site id, which links it to a
                                // dlsit row. The group is always an empty string.
                                if (!dicPersonnel.ContainsKey(id_personnel))
                                {
                                    dlsper.Rows.Add(new object[] {
                                        matripersonnel,
                                        persnom,
                                        persprenom,
                                        pers_nomPrenom,
                                        id_EntiteDepart,
                                        persgroupe,
                                        persEmail
                                    });
                                    dicPersonnel.Add(id_personnel, id_personnel);
                                }
                            }
                            catch { }

                        }
                        catch (Exception ex)
                        {
                            errorCount++;
                            // Only the first failing row shows a message box. Later failures are
                            // counted without any message.
                            if (errorCount <= 1)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message);
                            }
                        }
                    }
                }
            }
            catch { }

            // This runs even when lbtp is empty or every row failed, so the form can open with
            // empty tables.
            calllxxx(_Mdiii, dlsoci, dlsper, dlsit);
        }

        void calllxxx(Form _Mdiii, DataTable _dlsoci, DataTable _dlpers, DataTable _dlsit)
        {
            try
            {
                WindowsFormsApplication1.BP.isexucfromBravetraPaie = true;
            }
            catch { }

            try
            {
                WindowsFormsApplication1.BP e = new WindowsFormsApplication1.BP();
                // ShowDialog blocks until the form closes, so call returns only after the user
                // closes BP.
                e.ShowDialog();
            }
            catch { }
        }

        /// <summary>
        /// Fills a loaded BP form from the static tables. The company selector and both date
        /// pickers are disabled, button2 is hidden, and the site selector is the only control here
        /// left enabled.
        /// </summary>
        public static void exucuteApresLoadFormBP(WindowsFormsApplication1.BP _b)
        {
            try
            {
                try { _b.button2.Visible = false; _b.button2.Enabled = false; }
                catch { }
                try { _b.dateTimePicker1.Enabled = false; }
                catch { }
                try { _b.dateTimePicker2.Enabled = false; }
                catch { }

                try { _b.comboSociete.Items.Clear(); }
                catch { }
                // Items.Clear throws while a DataSource is bound, and the catch swallows that.
                // Setting DataSource to null here then removes any earlier binding before the
                // rebind.
                try { _b.comboSociete.DataSource = null; }
                catch { }
                try
                {
                    if (dlsoci != null && dlsoci.Rows.Count > 0)
                    {
                        _b.comboSociete.DataSource = dlsoci;
                        _b.comboSociete.DisplayMember = "intitule";
                        // Both members are "intitule", so the selected value is the company name
                        // itself.
                        _b.comboSociete.ValueMember = "intitule";
                        _b.comboSociete.Enabled = false;
                        _b.comboSociete.Update();
                    }
                }
                catch { }

                try
                {
                    if (dlsoci != null && dlsoci.Rows.Count > 0)
                    {
                        // The dates pass through a string and DateTime.Parse, which uses the
                        // current culture. A DBNull date gives an empty string, which throws. The
                        // catch then leaves both pickers at their previous values.
                        _b.dateTimePicker1.Value = DateTime.Parse("" + dlsoci.Rows[0]["per_dateDebut"]);
                        _b.dateTimePicker2.Value = DateTime.Parse("" + dlsoci.Rows[0]["per_dateFin"]);
                    }
                }
                catch { }

                //comboSite
                try { _b.siteSource.Clear(); }
                catch { }
                try { _b.comboSite.Items.Clear(); }
                catch { }
                try
                {
                    if (dlsit != null && dlsit.Rows.Count > 0)
                    {
                        for (int i = 0; i < dlsit.Rows.Count; i++)
                        {
                            // siteSource receives the same sites as site objects, while comboSite
                            // itself is bound to dlsit just below.
                            _b.siteSource.Add(new WindowsFormsApplication1.site()
                            {
                                Text = "" + dlsit.Rows[i]["intitule"],
                                Value = int.Parse("" + dlsit.Rows[i]["id_site"])
                            });
                        }

                        _b.comboSite.DataSource = dlsit;
                        _b.comboSite.DisplayMember = "intitule";
                        _b.comboSite.ValueMember = "id_site";
                        _b.comboSite.Enabled = true;
                    }
                }
                catch { }

                //dataGridView1
                try { _b.myObjList.Clear(); }
                catch { }
                try { _b.dataGridView1.Rows.Clear(); }
                catch { }
                try
                {
                    if (dlsper != null && dlsper.Rows.Count > 0)
                    {
                        int errorCount = 0;
                        for (int i = 0; i < dlsper.Rows.Count; i++)
                        {
                            try
                            {
                                // Each person becomes a SendEmail entry with Status "NONE". An
                                // id_site that does not parse skips that person, and only the
                                // first such failure shows a message.
                                _b.myObjList.Add(new
                                    WindowsFormsApplication1.SendEmail()
                                {
                                    idBP = "" + dlsper.Rows[i]["matricule"],
                                    FirstName = "" + dlsper.Rows[i]["prenom"],
                                    LastName = "" + dlsper.Rows[i]["nom"],
                                    Site = int.Parse("" + dlsper.Rows[i]["id_site"]),
                                    Email = "" + dlsper.Rows[i]["email"],
                                    Status = "NONE"
                                });
                            }
                            catch (Exception ex)
                            {
                                errorCount++;
                                if (errorCount <= 1)
                                {
                                    System.Windows.Forms.MessageBox.Show(ex.Message);
                                }
                            }
                        }
                    }
                }
                catch { }

                // The grid is bound only after myObjList is fully built, so it shows the whole
                // list at once.
                try { _b.dataGridView1.DataSource = _b.myObjList; }
                catch { }
                try { _b.dataGridView1.Update(); }
                catch { }

            }
            catch { }
        }
    }
}
