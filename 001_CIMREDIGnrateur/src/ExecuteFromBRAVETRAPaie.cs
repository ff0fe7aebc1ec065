/*
 * Opens a new Form1 window for a table of rows. It copies the adherent number, year and quarter
 * from the first row onto the form, shows the window, then fills its list view with one item per
 * row. Each header value is parsed on its own, so a bad or missing value leaves only that one
 * property unset. The list is filled after Show, so the window appears before the rows are added.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace CIMR_EDI_Générateur
{
    public class ExecuteFromBRAVETRAPaie
    {
        public static void ShowEmployees(DataTable _dx, Icon _i, Form _u, int _k, int _t)
        {
            Form1 f = new Form1();
            try
            { f.Icon = _i; } catch { }
            try
            { f.MdiParent = _u; } catch { }
            try
            { if (_dx != null && _dx.Rows.Count > 0) { f.NAdherent = int.Parse((_dx.Rows[0]["NAderent_Societe"] + "").Trim().Replace(" ", "")); } } catch { }
            try
            { if (_dx != null && _dx.Rows.Count > 0) { f.annee = int.Parse((_dx.Rows[0]["annee"] + "").Trim().Replace(" ", "")); } } catch { }
            try
            { if (_dx != null && _dx.Rows.Count > 0) { f.trimestre = int.Parse((_dx.Rows[0]["trimestre"] + "").Trim().Replace(" ", "")); } } catch { }
            f.Show();
            f.listView1.Items.Clear();

            ListViewItem i = new ListViewItem();
            if (_dx != null)
            {
                // Each item's text is Matricule_CIMR, and its subitems follow in a fixed order,
                // each named after its column. A missing column throws out of this method, unlike
                // the header fields above.
                for (int j = 0; j < _dx.Rows.Count; j++)
                {
                    i = new ListViewItem();
                    i.Text = _dx.Rows[j]["Matricule_CIMR"] + "";
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "NCATEGORIE", Text = _dx.Rows[j]["NCATEGORIE"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Taux_cotisation", Text = _dx.Rows[j]["Taux_cotisation"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Nom", Text = _dx.Rows[j]["Nom"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Prenom", Text = _dx.Rows[j]["Prenom"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Matricule_Societe", Text = _dx.Rows[j]["Matricule_Societe"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Sexe", Text = _dx.Rows[j]["Sexe"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Nationalite", Text = _dx.Rows[j]["Nationalite"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Date_affiliation", Text = _dx.Rows[j]["Date_affiliation"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Date_naissance", Text = _dx.Rows[j]["Date_naissance"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Situation_famille", Text = _dx.Rows[j]["Situation_famille"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Nombre_enfants", Text = _dx.Rows[j]["Nombre_enfants"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Salaires", Text = _dx.Rows[j]["Salaires"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Date_sortie", Text = _dx.Rows[j]["Date_sortie"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "NCNIE", Text = _dx.Rows[j]["NCNIE"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Matricule_CNSS", Text = _dx.Rows[j]["Matricule_CNSS"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Numero_GSM", Text = _dx.Rows[j]["Numero_GSM"] + "" });
                    i.SubItems.Add(new ListViewItem.ListViewSubItem { Name = "Adresse_email", Text = _dx.Rows[j]["Adresse_email"] + "" });
                    f.listView1.Items.Add(i);
                  
                   
                }
                    
            }
        }
    }
}
