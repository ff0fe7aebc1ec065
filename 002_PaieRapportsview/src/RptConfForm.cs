/*
 * Shows stored report rows in a read-only grid, copies the selected row into text boxes and check
 * boxes, and writes edits back through a data-access object. The constructor builds the controls,
 * loads the grid, and only then subscribes to selection changes, so each later selection runs
 * setFormdata on the chosen row. The string mod_writing is the shared state: toolbar handlers set
 * it, desactiverbouton_selonlecontextedelapage turns it into button enablement, and
 * saveOrUpdateData reads it to decide between appending a row and updating the selected one. Each
 * save ends by re-fetching the data set and rebinding the grid, navigator and binding source to
 * its first table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paie.Core;
using Paie.Core.personnalisation;
using Paie.bdm.composant;
using Paie.Outils;
using Paie.personnalisation;

namespace Paie.Rapports.view
{
    /// <summary>
    /// Form whose grid, navigator and edit fields all share one BindingSource fed from dt.
    /// </summary>
    public class RptConfForm : Form
    {
        #region *****************attributs*****************
        /// <summary>
        /// Source of the data set on load and target of every save; one instance for the form's
        /// life.
        /// </summary>
        private Paie.Rapports.dao.RcDAO dao = new Paie.Rapports.dao.RcDAO();
        /// <summary>
        /// Data set last returned by the data-access object, reassigned on every grid reload; saves
        /// pass this whole set back.
        /// </summary>
        private DataSet ds;
        /// <summary>
        /// First table of ds, bound to the grid; rows are added to it or edited in place before a
        /// save.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// Page mode driving button state and save behaviour; literals used here are "onsearch",
        /// "_option_sur_retenu_quotidien", "saved", "modify", "onadd" and "onreset", besides values
        /// read from FormText.
        /// </summary>
        private string mod_writing = "";
        /// <summary>
        /// Id of the row shown in the fields; setFormdata parses it from the "id" cell and
        /// resetFormdata puts it back to 0.
        /// </summary>
        private int id = 0;

        private System.ComponentModel.IContainer components = null;
        private BindingSource dataBindingSource;
        private DataGridView dataGridView1;
        private BindingNavigator bindingNavigator1;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private TextBox matricule;
        private TextBox EMPLOYEESNAMES;
        private Label labelMatricule;
        private Label labelEmployeesNames;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonpdf;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonreset;
        private TextBox EMPLOYEESOCIALSECURITY;
        private Label labelSocialSecurity;
        private Label labelPosition;
        private TextBox EMPLOYEEPOSITION;
        private Label labelNic;
        private TextBox EMPLOYEENIC;
        /// <summary>
        /// Hidden by InitializeComponent, yet setFormdata still sets it from the row and
        /// changeRowData still writes it back.
        /// </summary>
        private CheckBox INCLUDEEMPLOYEENIC;
        /// <summary>
        /// Hidden like INCLUDEEMPLOYEENIC, and still loaded and saved the same way.
        /// </summary>
        private CheckBox INCLUDEEMPLOYEESOCIALSECURYIUM;
        private CheckBox INCLUDEEMPLOYEEINCHARGE;
        private CheckBox INCLUDEEMPLOYEERIB;
        private CheckBox INCLUDEEMPLOYEEADRESS;
        private CheckBox EMPLOYEERANKNAME;
        private TextBox textBoxINCLUDEEMPLOYEE;
        private Label labelInclude;
        private TextBox textBoxINCLUDEEMPLOYEENIC;
        private TextBox textBoxINCLUDESOCIALSECURYIUM;
        private TextBox textBoxINCLUDEEMPLOYEEINCHARGE;
        private TextBox textBoxINCLUDEEMPLOYEERIB;
        private TextBox textBoxINCLUDEEMPLOYEEADRESS;
        private CheckBox INCLUDEEMPLOYEEPOSITION;
        private TextBox textBoxINCLUDEEMPLOYEEPOSITION;
        private TextBox textBoxEMPLOYEERANKING;
        private GroupBox groupBoxOptions;
        private Label labelAdress;
        private TextBox EMPLOYEEADRESS;
        private TextBox textBoxEMPLOYEERANKNAME;
        private TextBox textBoxRANKSTARTDATE;
        #endregion

        #region *****************constructeur*****************
        public RptConfForm()
        {
            try
            {
                // Sets the thread culture before any parsing; if the culture lookup throws, the
                // previous culture stays in effect.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception e) { }
            InitializeComponent();
            // A failure while loading the grid is logged and the constructor goes on, so the form
            // can open with an empty or partly set up grid.
            try
            {
                initBindingSource_DataGridView_BindingNavigator();
                init_DataGridView();
                // Attached after the first bind, so the selection changes raised while the grid is
                // first filled do not reach setFormdata; later reloads after a save do.
                dataGridView1.SelectionChanged += new EventHandler(dataGridView1_SelectionChange);
                PersonnaliserForm.core_personnaliser(this);
            }
            catch (Exception e) { SYS_LOG_Modele.tracerException(e); }
            // These caption boxes are filled outside the try above, so they get their text even
            // when the grid failed to load.
            textBoxINCLUDEEMPLOYEE.Text = global::FormText.d1;
            textBoxINCLUDEEMPLOYEENIC.Text = global::FormText.e1;
            textBoxINCLUDESOCIALSECURYIUM.Text = global::FormText.f1;
            textBoxINCLUDEEMPLOYEEINCHARGE.Text = global::FormText.g1;
            textBoxINCLUDEEMPLOYEERIB.Text = global::FormText.h1;
            textBoxINCLUDEEMPLOYEEADRESS.Text = global::FormText.i1;
            textBoxINCLUDEEMPLOYEEPOSITION.Text = global::FormText.j1;
            textBoxEMPLOYEERANKING.Text = global::FormText.k1;
            textBoxEMPLOYEERANKNAME.Text = global::FormText.l1;
            textBoxRANKSTARTDATE.Text = global::FormText.m1;

            try
            {
                // The rights check runs after everything is built. A user who is not a super
                // administrator gets a form that closes itself as soon as it loads. If the flag
                // itself throws, the form stays open.
                if (!PaieCoreGlobal.isUsSupAd)
                {
                    this.Load += (s, ev) => this.Close();
                }
            }
            catch (Exception e) { }
        }
        #endregion



        #region *****************methode*****************

        /// <summary>
        /// Its body is empty, so calling it from the constructor or after a save changes no state.
        /// </summary>
        private void initBindingSource_DataGridView_BindingNavigator()
        {
            try
            {
            }
            catch (Exception e) { SYS_LOG_Modele.tracerException(e); }
        }
        private void init_DataGridView()
        {
            try
            {

                // Grid, binding source and navigator are all pointed at the newly fetched first
                // table, so the previous dt is no longer what the user sees.
                ds = dao.GetReportsDataSet();
                dt = ds.Tables[0];
                dataBindingSource.DataSource = dt;
                this.dataGridView1.DataSource = dataBindingSource;
                bindingNavigator1.BindingSource = dataBindingSource;
                // Columns are looked up by names taken from FormText; if a name is not in the
                // table the lookup yields null, the access throws, and the remaining column
                // settings are skipped and the error is logged.
                dataGridView1.Columns[global::FormText.n1].Visible = false;
                dataGridView1.Columns[global::FormText.o1].Visible = true;
                dataGridView1.Columns[global::FormText.p1].Visible = true;
                dataGridView1.Columns[global::FormText.q1].Visible = true;
                dataGridView1.Columns[global::FormText.r1].Visible = false;
                dataGridView1.Columns[global::FormText.s1].Visible = false;
                dataGridView1.Columns[global::FormText.t1].Visible = true;
                dataGridView1.Columns[global::FormText.u1].Visible = true;
                dataGridView1.Columns[global::FormText.v1].Visible = true;
                dataGridView1.Columns[global::FormText.w1].Visible = true;
                dataGridView1.Columns[global::FormText.x1].Visible = false;
                dataGridView1.Columns[global::FormText.y1].Visible = true;
                dataGridView1.Columns[global::FormText.z1].Visible = true;
                dataGridView1.Columns[global::FormText.A1].Visible = false;
                dataGridView1.Columns[global::FormText.B1].HeaderText = global::FormText.C1;
                dataGridView1.Columns[global::FormText.D1].HeaderText = global::FormText.E1;
                dataGridView1.Columns[global::FormText.F1].HeaderText = global::FormText.G1;
                dataGridView1.Columns[global::FormText.H1].HeaderText = global::FormText.I1;
                dataGridView1.Columns[global::FormText.J1].HeaderText = global::FormText.K1;
                dataGridView1.Columns[global::FormText.L1].HeaderText = global::FormText.M1;
                dataGridView1.Columns[global::FormText.N1].HeaderText = global::FormText.O1;
                dataGridView1.Columns[global::FormText.P1].HeaderText = global::FormText.Q1;
                dataGridView1.Columns[global::FormText.R1].HeaderText = global::FormText.S1;
                dataGridView1.Columns[global::FormText.T1].HeaderText = global::FormText.U1;
                dataGridView1.Columns[global::FormText.V1].HeaderText = global::FormText.W1;
                dataGridView1.Columns[global::FormText.X1].HeaderText = global::FormText.Y1;
                dataGridView1.Columns[global::FormText.Z1].Width = global::FormText.dw;
                dataGridView1.Columns[global::FormText.dx].Width = global::FormText.dy;
                dataGridView1.Columns[global::FormText.dz].Visible = false;
                dataGridView1.Columns[global::FormText.eb].Visible = false;
                dataGridView1.Columns[global::FormText.ec].Visible = false;
                dataGridView1.Columns[global::FormText.ed].Visible = false;
                PersonnaliserDATAGRIDVIEW.personnaliser(dataGridView1);

                // An empty table switches the mode before the buttons are updated, so the button
                // logic sees the new mode.
                if (dt.Rows.Count == 0)
                {
                    mod_writing = global::FormText.ee;
                }

            }
            catch (Exception e)
            {
                // Logging only; the button update below still runs, and dt may still be null on
                // the first load.
                SYS_LOG_Modele.tracerException(e);
            }
            desactiverbouton_selonlecontextedelapage();
            // Runs last, overriding whatever enablement the call above gave the Add button.
            bindingNavigatorAddNewItem.Enabled = false;
        }

        /// <summary>
        /// Maps mod_writing to button states; "onadd" and "onreset" have no branch of their own and
        /// fall through to the row-count test at the end.
        /// </summary>
        private void desactiverbouton_selonlecontextedelapage()
        {
            // Both search-like modes leave Add and Delete off and Save and Reset on.
            if (mod_writing == "onsearch")
            {
                bindingNavigatorAddNewItem.Enabled = false;
                bindingNavigatorDeleteItem.Enabled = false;
                toolStripButtonpdf.Enabled = true;
                toolStripButtonreset.Enabled = true;
            }
            else
            {
                if (mod_writing == "_option_sur_retenu_quotidien")
                {
                    bindingNavigatorAddNewItem.Enabled = false;
                    bindingNavigatorDeleteItem.Enabled = false;
                    toolStripButtonpdf.Enabled = true;
                    toolStripButtonreset.Enabled = true;
                }
                else
                {
                    // A "saved" page switches to "modify" before reloading, so the nested call to
                    // this method from init_DataGridView takes a later branch instead of coming
                    // back here.
                    if (mod_writing == "saved")
                    {
                        bindingNavigatorAddNewItem.Enabled = true;
                        bindingNavigatorDeleteItem.Enabled = true;
                        toolStripButtonpdf.Enabled = true;
                        mod_writing = "modify";
                        init_DataGridView();
                    }
                    else
                    {
                        // The dt null test covers a first load that failed before dt was set; an
                        // empty table forces "onadd".
                        if (dt != null && dt.Rows.Count == 0)
                        {
                            mod_writing = "onadd";
                            bindingNavigatorAddNewItem.Enabled = false;
                            bindingNavigatorDeleteItem.Enabled = false;
                            toolStripButtonpdf.Enabled = true;
                            toolStripButtonreset.Enabled = false;
                        }
                        else
                        {
                            // Rows exist: Add and Delete on, Reset off; clicking Reset ("onreset")
                            // therefore lands here and disables itself again.
                            bindingNavigatorAddNewItem.Enabled = true;
                            bindingNavigatorDeleteItem.Enabled = true;
                            toolStripButtonpdf.Enabled = true;
                            toolStripButtonreset.Enabled = false;
                        }
                    }

                }
            }

        }

        /// <summary>
        /// Fills the fields from one grid row, each step in its own try so that one bad cell does
        /// not stop the rest.
        /// </summary>
        private void setFormdata(DataGridViewRow r)
        {
            try
            {
                // Clears id and three text boxes first; position, NIC, address and the check boxes
                // are simply overwritten below.
                resetFormdata();

            }
            catch (Exception e)
            {


            }
            try
            {
                // If the cell is missing or not numeric, id keeps the 0 set by resetFormdata.
                id = Int32.Parse(r.Cells["id"].Value.ToString());
            }
            catch (Exception e)
            {
            }
            try
            {
                // One try covers all six copies: a missing column or null value stops the later
                // copies, and the ones already made are kept.
                matricule.Text = r.Cells["MATRICULE"].Value.ToString();
                EMPLOYEESNAMES.Text = r.Cells["LIBELE"].Value.ToString();
                // The this. prefix reaches the TextBox field, because a local int declared further
                // down in this method reuses the name EMPLOYEEPOSITION.
                this.EMPLOYEEPOSITION.Text = r.Cells["gmv_pos_libele"].Value.ToString();
                EMPLOYEENIC.Text = r.Cells["nic"].Value.ToString();
                EMPLOYEESOCIALSECURITY.Text = r.Cells["gmv_sal_numsecsociale"].Value.ToString();
                EMPLOYEEADRESS.Text = r.Cells["gmv_sal_adrphysique"].Value.ToString();
            }
            catch (Exception e)
            {
            }
            // Each flag defaults to 0 and is parsed in its own try, so a missing or non-numeric
            // cell leaves that box unchecked.
            int INCLUDEEMPNIC = 0;

            try
            {
                INCLUDEEMPNIC = Int32.Parse(r.Cells["INCLUDEEMPNIC"].Value.ToString().Trim());
            }
            catch (Exception e) { }

            int INCLUDEEMPSOCIALSECURYIUM = 0;
            try
            {
                INCLUDEEMPSOCIALSECURYIUM = Int32.Parse(r.Cells["INCLUDEEMPSOCIALSECURYIUM"].Value.ToString().Trim());
            }
            catch (Exception e) { }

            int INCLUDEEMPABLEINCHARGE = 0;
            try
            {
                INCLUDEEMPABLEINCHARGE = Int32.Parse(r.Cells["INCLUDEEMPABLEINCHARGE"].Value.ToString().Trim());
            }
            catch (Exception e) { }
            int INCLUDEEMPRIB = 0;
            try
            {
                INCLUDEEMPRIB = Int32.Parse(r.Cells["INCLUDEEMPRIB"].Value.ToString().Trim());
            }
            catch (Exception e) { }
            int INCLUDEEMPADRESS = 0;
            try
            {
                INCLUDEEMPADRESS = Int32.Parse(r.Cells["INCLUDEEMPADRESS"].Value.ToString().Trim());
            }
            catch (Exception e) { }

            int EMPLOYEEPOSITION = 0;
            try
            {
                EMPLOYEEPOSITION = Int32.Parse(r.Cells["EMPLOYEEPOSITION"].Value.ToString().Trim());
            }
            catch (Exception e) { }
            int EMPLOYEERANKING = 0;
            try
            {
                EMPLOYEERANKING = Int32.Parse(r.Cells["EMPLOYEERANKING"].Value.ToString().Trim());
            }
            catch (Exception e) { }

            // Any value of 1 or more checks the box: "2" checks it, while "0", "-1" or unparsable
            // text leaves it clear.
            if ((INCLUDEEMPNIC) >= 1)
            {
                INCLUDEEMPLOYEENIC.Checked = true;
            }
            else
            {
                INCLUDEEMPLOYEENIC.Checked = false;
            }
            if (INCLUDEEMPSOCIALSECURYIUM >= 1)
            {
                INCLUDEEMPLOYEESOCIALSECURYIUM.Checked = true;
            }
            else
            {
                INCLUDEEMPLOYEESOCIALSECURYIUM.Checked = false;
            }
            if (INCLUDEEMPABLEINCHARGE >= 1)
            {
                INCLUDEEMPLOYEEINCHARGE.Checked = true;

            }
            else
            {
                INCLUDEEMPLOYEEINCHARGE.Checked = false;
            }

            if (INCLUDEEMPRIB >= 1)
            {
                INCLUDEEMPLOYEERIB.Checked = true;

            }
            else
            {
                INCLUDEEMPLOYEERIB.Checked = false;
            }


            if (INCLUDEEMPADRESS >= 1)
            {
                INCLUDEEMPLOYEEADRESS.Checked = true;

            }
            else
            {
                INCLUDEEMPLOYEEADRESS.Checked = false;
            }

            if (EMPLOYEEPOSITION >= 1)
            {
                INCLUDEEMPLOYEEPOSITION.Checked = true;

            }
            else
            {
                INCLUDEEMPLOYEEPOSITION.Checked = false;
            }
            if (EMPLOYEERANKING >= 1)
            {
                EMPLOYEERANKNAME.Checked = true;

            }
            else
            {
                EMPLOYEERANKNAME.Checked = false;
            }
        }

        /// <summary>
        /// Resets only id, the code, the name and the social security box; position, NIC, address
        /// and all check boxes keep their previous values, so a new row after Add reuses them.
        /// </summary>
        private void resetFormdata()
        {

            id = 0;
            matricule.Text = global::FormText.r2;
            EMPLOYEESNAMES.Text = global::FormText.s2;
            EMPLOYEESOCIALSECURITY.Text = global::FormText.t2;
        }
        /// <summary>
        /// The grid has MultiSelect off, so this loop runs for at most one row.
        /// </summary>
        private void dataGridView1_SelectionChange(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in dataGridView1.SelectedRows)
            {
                setFormdata(r);
            }
        }

        /// <summary>
        /// Copies the fields into every row of dt whose "id" matches the selected row's "id",
        /// skipped when the mode equals FormText.u2; duplicate ids are all overwritten.
        /// </summary>
        private void changeFormRowValueAndshowFormdata()
        {
            foreach (DataGridViewRow r in dataGridView1.SelectedRows)
            {
                if (!mod_writing.ToString().Equals(global::FormText.u2))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        try
                        {
                            // Both sides are parsed as int; a row whose id does not parse is
                            // logged and skipped while the scan goes on.
                            if (Int32.Parse("" + dr["id"]) == Int32.Parse("" + r.Cells["id"].Value))
                            {
                                changeRowData(dr);
                            }
                        }
                        catch (Exception e) { SYS_LOG_Modele.tracerException(e); }
                    }
                }
            }
        }

        /// <summary>
        /// The row is filled before Add so that the table sees complete values when the row joins
        /// it.
        /// </summary>
        private void addNewRowToDatatable()
        {
            DataRow newroww = dt.NewRow();
            changeRowData(newroww);
            dt.Rows.Add(newroww);
        }
        /// <summary>
        /// Writes the field values into a row, used both for new rows and for matching existing
        /// ones.
        /// </summary>
        private void changeRowData(DataRow newroww)
        {
            try
            {
                newroww[global::FormText.x2] = matricule.Text.Trim();
                newroww[global::FormText.y2] = EMPLOYEESNAMES.Text.Trim();
                // The position text goes through ReportNameNormalizer.NormalizeFileName before it
                // is stored, unlike the other text fields.
                newroww[global::FormText.z2] = Paie.Rapports.Formatting.ReportNameNormalizer.NormalizeFileName(EMPLOYEEPOSITION.Text.Trim());
                newroww[global::FormText.A2] = EMPLOYEESOCIALSECURITY.Text.Trim();
                newroww[global::FormText.B2] = EMPLOYEEADRESS.Text.Trim();
            }
            catch (Exception e) { SYS_LOG_Modele.tracerException(e); }
            try
            {
                // If the NIC text does not parse as int, the catch stores 0 under the FormText.D2
                // key instead, and any failure there is ignored.
                newroww[global::FormText.C2] = Int32.Parse(EMPLOYEENIC.Text.Trim());
            }
            catch (Exception e)
            {
                try
                {
                    newroww[global::FormText.D2] = 0;
                }
                catch (Exception e1)
                {
                }
            }

            // Each check box is written as 1 or 0, the inverse of the >= 1 test in setFormdata; an
            // exception here skips the remaining flags silently.
            try
            {
                if (INCLUDEEMPLOYEENIC.Checked == true)
                {
                    newroww[global::FormText.E2] = 1;
                }
                else { newroww[global::FormText.F2] = 0; }
                if (INCLUDEEMPLOYEESOCIALSECURYIUM.Checked == true)
                {
                    newroww[global::FormText.G2] = 1;
                }
                else { newroww[global::FormText.H2] = 0; }
                if (INCLUDEEMPLOYEEINCHARGE.Checked == true)
                {
                    newroww[global::FormText.I2] = 1;
                }
                else { newroww[global::FormText.J2] = 0; }
                if (INCLUDEEMPLOYEERIB.Checked == true)
                {
                    newroww[global::FormText.K2] = 1;
                }
                else { newroww[global::FormText.L2] = 0; }
                if (INCLUDEEMPLOYEEADRESS.Checked == true)
                {
                    newroww[global::FormText.M2] = 1;
                }
                else { newroww[global::FormText.N2] = 0; }
                if (INCLUDEEMPLOYEEPOSITION.Checked == true)
                {
                    newroww[global::FormText.O2] = 1;
                }
                else { newroww[global::FormText.P2] = 0; }
                if (EMPLOYEERANKNAME.Checked == true)
                {
                    newroww[global::FormText.Q2] = 1;
                }
                else { newroww[global::FormText.R2] = 0; }
            }
            catch (Exception e) { }
        }
        /// <summary>
        /// Validation is a chain on REPORTCODE: each later test applies only while REPORTCODE still
        /// compares equal to a given FormText value, and the save runs only if it ends equal to
        /// FormText.ei.
        /// </summary>
        private void saveOrUpdateData()
        {
            string REPORTCODE = global::FormText.S2;
            // cs is false when the code field, after getString_toCompare, equals FormText.T2, and
            // REPORTCODE then becomes FormText.U2.
            bool cs = !Fonctions_String.getString_toCompare(matricule.Text).Equals(global::FormText.T2);
            if (cs == false)
            {
                REPORTCODE = global::FormText.U2;
            }
            if (Fonctions_String.getString_toCompare(REPORTCODE).Equals(global::FormText.V2) && Fonctions_String.getString_toCompare(EMPLOYEESNAMES.Text).Equals(global::FormText.W2))
            {
                REPORTCODE = global::FormText.X2;
            }
            if (Fonctions_String.getString_toCompare(REPORTCODE).Equals(global::FormText.Y2) && Fonctions_String.getString_toCompare(Paie.Rapports.Formatting.ReportNameNormalizer.NormalizeFileName(EMPLOYEEPOSITION.Text.Trim())).Equals(global::FormText.Z2))
            {
                REPORTCODE = global::FormText.eh;
            }
            if (Fonctions_String.getString_toCompare(REPORTCODE).Equals(global::FormText.ei))
            {
                try
                {
                    // The loading window is shown, run and closed before any data is written; the
                    // mode is handed to it first.
                    LoadingForm F = new LoadingForm();
                    F.mod_formulaire = mod_writing;
                    F.Show(this);
                    F.startProcess();
                    F.Close();
                    // In the mode equal to FormText.ej a new row is appended; in any other mode
                    // the matching rows are updated in place. Either way ds goes to the
                    // data-access object with the current mode, the mode is set, and the grid is
                    // reloaded.
                    if (mod_writing.ToString().Equals(global::FormText.ej))
                    {
                        addNewRowToDatatable();
                        dao.SaveReportsDataSet(ds, mod_writing);
                        mod_writing = global::FormText.ek;
                        init_DataGridView();
                    }
                    else
                    {
                        changeFormRowValueAndshowFormdata();
                        dao.SaveReportsDataSet(ds, mod_writing);
                        mod_writing = global::FormText.el;
                        init_DataGridView();
                    }
                }
                catch (Exception e)
                {
                    // A failure anywhere in the save is logged, and the field refresh below still
                    // runs on whatever grid is current.
                    SYS_LOG_Modele.tracerException(e);
                }
                initBindingSource_DataGridView_BindingNavigator();
                // After the reload, the fields are refilled from the selected row, or cleared when
                // the mode equals FormText.em.
                foreach (DataGridViewRow r in dataGridView1.SelectedRows)
                {
                    try
                    {
                        if (!mod_writing.ToString().Equals(global::FormText.em))
                        {
                            setFormdata(r);
                        }
                        else
                        {
                            resetFormdata();
                        }
                    }
                    catch (Exception e)
                    {
                        SYS_LOG_Modele.tracerException(e);
                    }
                }
            }
            else { Fonctions_Dialogues.display_worning_champsObligatoie(REPORTCODE); }
        }
        #endregion

        #region *****************listener*****************

        /// <summary>
        /// Adds nothing beyond the base closing behaviour.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Clears part of the fields and enters "onadd"; with rows present the fall-through branch
        /// re-enables Add and Delete.
        /// </summary>
        private void bindingNavigatorAddNewItem_Click(object sender, EventArgs e)
        {
            resetFormdata();
            mod_writing = "onadd";
            desactiverbouton_selonlecontextedelapage();
        }

        /// <summary>
        /// The navigator's DeleteItem is this button, so the BindingNavigator removes the current
        /// row from the binding source itself; this handler only changes the mode, and the removal
        /// stays in dt until saveOrUpdateData sends ds to the data-access object.
        /// </summary>
        private void bindingNavigatorDeleteItem_Click(object sender, EventArgs e)
        {
            mod_writing = global::FormText.eo;
            desactiverbouton_selonlecontextedelapage();
        }

        /// <summary>
        /// This button starts saveOrUpdateData.
        /// </summary>
        private void toolStripButtonpdf_Click(object sender, EventArgs e)
        {
            saveOrUpdateData();
        }

        /// <summary>
        /// Sets "onreset", which falls through to the row-count branch and does not change any
        /// field.
        /// </summary>
        private void toolStripButtonreset_Click(object sender, EventArgs e)
        {
            mod_writing = "onreset";
            desactiverbouton_selonlecontextedelapage();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container holding the navigator and binding source, then the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid is read-only with full-row, single selection, and the navigator's AddNewItem is
        /// null, so Add does nothing beyond bindingNavigatorAddNewItem_Click; DeleteItem stays
        /// wired to the navigator.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RptConfForm));
            this.dataGridView1 = new DataGridView();
            this.bindingNavigator1 = new BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new ToolStripButton();
            this.bindingNavigatorCountItem = new ToolStripLabel();
            this.bindingNavigatorDeleteItem = new ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new ToolStripButton();
            this.bindingNavigatorSeparator = new ToolStripSeparator();
            this.bindingNavigatorPositionItem = new ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new ToolStripButton();
            this.bindingNavigatorMoveLastItem = new ToolStripButton();
            this.bindingNavigatorSeparator2 = new ToolStripSeparator();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonpdf = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripButtonreset = new ToolStripButton();
            this.dataBindingSource = new BindingSource(this.components);
            this.matricule = new TextBox();
            this.EMPLOYEESNAMES = new TextBox();
            this.labelMatricule = new Label();
            this.labelEmployeesNames = new Label();
            this.EMPLOYEESOCIALSECURITY = new TextBox();
            this.labelSocialSecurity = new Label();
            this.labelPosition = new Label();
            this.EMPLOYEEPOSITION = new TextBox();
            this.labelNic = new Label();
            this.EMPLOYEENIC = new TextBox();
            this.INCLUDEEMPLOYEENIC = new CheckBox();
            this.INCLUDEEMPLOYEESOCIALSECURYIUM = new CheckBox();
            this.INCLUDEEMPLOYEEINCHARGE = new CheckBox();
            this.INCLUDEEMPLOYEERIB = new CheckBox();
            this.INCLUDEEMPLOYEEADRESS = new CheckBox();
            this.EMPLOYEERANKNAME = new CheckBox();
            this.textBoxINCLUDEEMPLOYEE = new TextBox();
            this.labelInclude = new Label();
            this.textBoxINCLUDEEMPLOYEENIC = new TextBox();
            this.textBoxINCLUDESOCIALSECURYIUM = new TextBox();
            this.textBoxINCLUDEEMPLOYEEINCHARGE = new TextBox();
            this.textBoxINCLUDEEMPLOYEERIB = new TextBox();
            this.textBoxINCLUDEEMPLOYEEADRESS = new TextBox();
            this.INCLUDEEMPLOYEEPOSITION = new CheckBox();
            this.textBoxINCLUDEEMPLOYEEPOSITION = new TextBox();
            this.textBoxEMPLOYEERANKING = new TextBox();
            this.groupBoxOptions = new GroupBox();
            this.labelAdress = new Label();
            this.EMPLOYEEADRESS = new TextBox();
            this.textBoxEMPLOYEERANKNAME = new TextBox();
            this.textBoxRANKSTARTDATE = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            this.groupBoxOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new Point(0, global::FormText.eq);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = global::FormText.a3;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(global::FormText.b3, global::FormText.c3);
            this.dataGridView1.TabIndex = 3;
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = null;
            this.bindingNavigator1.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator1.DeleteItem = this.bindingNavigatorDeleteItem;
            this.bindingNavigator1.Items.AddRange(new ToolStripItem[] {
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.bindingNavigatorAddNewItem,
            this.bindingNavigatorDeleteItem,
            this.toolStripSeparator1,
            this.toolStripButtonpdf,
            this.toolStripSeparator2,
            this.toolStripButtonreset});
            this.bindingNavigator1.Location = new Point(0, 0);
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = global::FormText.k3;
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator1.Size = new Size(global::FormText.l3, (int)global::FormText.m3);
            this.bindingNavigator1.TabIndex = 2;
            this.bindingNavigator1.Text = global::FormText.n3;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = (Image)resources.GetObject(global::FormText.o3);
            this.bindingNavigatorAddNewItem.Name = global::FormText.p3;
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new Size((int)global::FormText.q3, (int)global::FormText.r3);
            this.bindingNavigatorAddNewItem.Text = global::FormText.s3;
            this.bindingNavigatorAddNewItem.Click += new EventHandler(this.bindingNavigatorAddNewItem_Click);
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = global::FormText.t3;
            this.bindingNavigatorCountItem.Size = new Size((int)global::FormText.u3, (int)global::FormText.v3);
            this.bindingNavigatorCountItem.Text = global::FormText.w3;
            this.bindingNavigatorCountItem.ToolTipText = global::FormText.x3;
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = (Image)resources.GetObject(global::FormText.y3);
            this.bindingNavigatorDeleteItem.Name = global::FormText.z3;
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new Size((int)global::FormText.A3, (int)global::FormText.B3);
            this.bindingNavigatorDeleteItem.Text = global::FormText.C3;
            this.bindingNavigatorDeleteItem.Click += new EventHandler(this.bindingNavigatorDeleteItem_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = (Image)resources.GetObject(global::FormText.D3);
            this.bindingNavigatorMoveFirstItem.Name = global::FormText.E3;
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size((int)global::FormText.F3, (int)global::FormText.G3);
            this.bindingNavigatorMoveFirstItem.Text = global::FormText.H3;
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = (Image)resources.GetObject(global::FormText.I3);
            this.bindingNavigatorMovePreviousItem.Name = global::FormText.J3;
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size((int)global::FormText.K3, (int)global::FormText.L3);
            this.bindingNavigatorMovePreviousItem.Text = global::FormText.M3;
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = global::FormText.N3;
            this.bindingNavigatorSeparator.Size = new Size(6, (int)global::FormText.O3);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = global::FormText.P3;
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = global::FormText.Q3;
            this.bindingNavigatorPositionItem.Size = new Size((int)global::FormText.R3, (int)global::FormText.S3);
            this.bindingNavigatorPositionItem.Text = global::FormText.T3;
            this.bindingNavigatorPositionItem.ToolTipText = global::FormText.U3;
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = global::FormText.V3;
            this.bindingNavigatorSeparator1.Size = new Size(6, (int)global::FormText.W3);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = (Image)resources.GetObject(global::FormText.X3);
            this.bindingNavigatorMoveNextItem.Name = global::FormText.Y3;
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size((int)global::FormText.Z3, (int)global::FormText.er);
            this.bindingNavigatorMoveNextItem.Text = global::FormText.es;
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = (Image)resources.GetObject(global::FormText.et);
            this.bindingNavigatorMoveLastItem.Name = global::FormText.eu;
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size((int)global::FormText.ev, (int)global::FormText.ew);
            this.bindingNavigatorMoveLastItem.Text = global::FormText.ex;
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = global::FormText.ey;
            this.bindingNavigatorSeparator2.Size = new Size(6, (int)global::FormText.ez);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = global::FormText.fb;
            this.toolStripSeparator1.Size = new Size(6, (int)global::FormText.a4);
            // 
            // toolStripButtonpdf
            // 
            this.toolStripButtonpdf.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonpdf.Image = (Image)resources.GetObject(global::FormText.b4);
            this.toolStripButtonpdf.Name = global::FormText.c4;
            this.toolStripButtonpdf.RightToLeftAutoMirrorImage = true;
            this.toolStripButtonpdf.Size = new Size((int)global::FormText.d4, (int)global::FormText.e4);
            this.toolStripButtonpdf.Text = global::FormText.f4;
            this.toolStripButtonpdf.Click += new EventHandler(this.toolStripButtonpdf_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = global::FormText.g4;
            this.toolStripSeparator2.Size = new Size(6, (int)global::FormText.h4);
            // 
            // toolStripButtonreset
            // 
            this.toolStripButtonreset.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonreset.Image = (Image)resources.GetObject(global::FormText.i4);
            this.toolStripButtonreset.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonreset.Name = global::FormText.j4;
            this.toolStripButtonreset.Size = new Size((int)global::FormText.k4, (int)global::FormText.l4);
            this.toolStripButtonreset.Text = global::FormText.m4;
            this.toolStripButtonreset.Click += new EventHandler(this.toolStripButtonreset_Click);
            // 
            // matricule
            // 
            this.matricule.ForeColor = Color.Blue;
            this.matricule.Location = new Point((int)global::FormText.n4, (int)global::FormText.o4);
            this.matricule.Name = global::FormText.p4;
            this.matricule.Size = new Size(global::FormText.q4, (int)global::FormText.r4);
            this.matricule.TabIndex = (int)global::FormText.s4;
            // 
            // EMPLOYEESNAMES
            // 
            this.EMPLOYEESNAMES.Enabled = false;
            this.EMPLOYEESNAMES.Location = new Point(global::FormText.t4, (int)global::FormText.u4);
            this.EMPLOYEESNAMES.Name = global::FormText.v4;
            this.EMPLOYEESNAMES.Size = new Size(global::FormText.w4, (int)global::FormText.x4);
            this.EMPLOYEESNAMES.TabIndex = (int)global::FormText.y4;
            // 
            // labelMatricule
            // 
            this.labelMatricule.AutoSize = true;
            this.labelMatricule.BackColor = Color.Transparent;
            this.labelMatricule.Location = new Point((int)global::FormText.z4, (int)global::FormText.A4);
            this.labelMatricule.Name = global::FormText.B4;
            this.labelMatricule.Size = new Size((int)global::FormText.C4, (int)global::FormText.D4);
            this.labelMatricule.TabIndex = 8;
            this.labelMatricule.Text = global::FormText.E4;
            // 
            // labelEmployeesNames
            // 
            this.labelEmployeesNames.AutoSize = true;
            this.labelEmployeesNames.BackColor = Color.Transparent;
            this.labelEmployeesNames.Location = new Point(global::FormText.F4, (int)global::FormText.G4);
            this.labelEmployeesNames.Name = global::FormText.H4;
            this.labelEmployeesNames.Size = new Size((int)global::FormText.I4, (int)global::FormText.J4);
            this.labelEmployeesNames.TabIndex = (int)global::FormText.K4;
            this.labelEmployeesNames.Text = global::FormText.L4;
            // 
            // EMPLOYEESOCIALSECURITY
            // 
            this.EMPLOYEESOCIALSECURITY.Location = new Point(global::FormText.M4, global::FormText.N4);
            this.EMPLOYEESOCIALSECURITY.Multiline = true;
            this.EMPLOYEESOCIALSECURITY.Name = global::FormText.O4;
            this.EMPLOYEESOCIALSECURITY.ScrollBars = ScrollBars.Both;
            this.EMPLOYEESOCIALSECURITY.Size = new Size(global::FormText.P4, (int)global::FormText.Q4);
            this.EMPLOYEESOCIALSECURITY.TabIndex = (int)global::FormText.R4;
            // 
            // labelSocialSecurity
            // 
            this.labelSocialSecurity.AutoSize = true;
            this.labelSocialSecurity.BackColor = Color.Transparent;
            this.labelSocialSecurity.Location = new Point(global::FormText.S4, global::FormText.T4);
            this.labelSocialSecurity.Name = global::FormText.U4;
            this.labelSocialSecurity.Size = new Size((int)global::FormText.V4, (int)global::FormText.W4);
            this.labelSocialSecurity.TabIndex = (int)global::FormText.X4;
            this.labelSocialSecurity.Text = global::FormText.Y4;
            // 
            // labelPosition
            // 
            this.labelPosition.AutoSize = true;
            this.labelPosition.BackColor = Color.Transparent;
            this.labelPosition.Location = new Point((int)global::FormText.Z4, (int)global::FormText.fc);
            this.labelPosition.Name = global::FormText.fd;
            this.labelPosition.Size = new Size((int)global::FormText.fe, (int)global::FormText.ff);
            this.labelPosition.TabIndex = (int)global::FormText.fg;
            this.labelPosition.Text = global::FormText.fh;
            // 
            // EMPLOYEEPOSITION
            // 
            this.EMPLOYEEPOSITION.Location = new Point((int)global::FormText.fi, (int)global::FormText.fj);
            this.EMPLOYEEPOSITION.Multiline = true;
            this.EMPLOYEEPOSITION.Name = global::FormText.fk;
            this.EMPLOYEEPOSITION.ScrollBars = ScrollBars.Both;
            this.EMPLOYEEPOSITION.Size = new Size(global::FormText.fl, global::FormText.a5);
            this.EMPLOYEEPOSITION.TabIndex = (int)global::FormText.b5;
            // 
            // labelNic
            // 
            this.labelNic.AutoSize = true;
            this.labelNic.BackColor = Color.Transparent;
            this.labelNic.Location = new Point(global::FormText.c5, (int)global::FormText.d5);
            this.labelNic.Name = global::FormText.e5;
            this.labelNic.Size = new Size((int)global::FormText.f5, (int)global::FormText.g5);
            this.labelNic.TabIndex = (int)global::FormText.h5;
            this.labelNic.Text = global::FormText.i5;
            // 
            // EMPLOYEENIC
            // 
            this.EMPLOYEENIC.Location = new Point(global::FormText.j5, (int)global::FormText.k5);
            this.EMPLOYEENIC.Name = global::FormText.l5;
            this.EMPLOYEENIC.Size = new Size((int)global::FormText.m5, (int)global::FormText.n5);
            this.EMPLOYEENIC.TabIndex = (int)global::FormText.o5;
            // 
            // INCLUDEEMPLOYEENIC
            // 
            this.INCLUDEEMPLOYEENIC.AutoSize = true;
            this.INCLUDEEMPLOYEENIC.Location = new Point(8, (int)global::FormText.p5);
            this.INCLUDEEMPLOYEENIC.Name = global::FormText.q5;
            this.INCLUDEEMPLOYEENIC.Size = new Size((int)global::FormText.r5, (int)global::FormText.s5);
            this.INCLUDEEMPLOYEENIC.TabIndex = (int)global::FormText.t5;
            this.INCLUDEEMPLOYEENIC.Text = global::FormText.u5;
            this.INCLUDEEMPLOYEENIC.UseVisualStyleBackColor = true;
            this.INCLUDEEMPLOYEENIC.Visible = false;
            // 
            // INCLUDEEMPLOYEESOCIALSECURYIUM
            // 
            this.INCLUDEEMPLOYEESOCIALSECURYIUM.AutoSize = true;
            this.INCLUDEEMPLOYEESOCIALSECURYIUM.Location = new Point((int)global::FormText.v5, (int)global::FormText.w5);
            this.INCLUDEEMPLOYEESOCIALSECURYIUM.Name = global::FormText.x5;
            this.INCLUDEEMPLOYEESOCIALSECURYIUM.Size = new Size((int)global::FormText.y5, (int)global::FormText.z5);
            this.INCLUDEEMPLOYEESOCIALSECURYIUM.TabIndex = (int)global::FormText.A5;
            this.INCLUDEEMPLOYEESOCIALSECURYIUM.Text = global::FormText.B5;
            this.INCLUDEEMPLOYEESOCIALSECURYIUM.UseVisualStyleBackColor = true;
            this.INCLUDEEMPLOYEESOCIALSECURYIUM.Visible = false;
            // 
            // INCLUDEEMPLOYEEINCHARGE
            // 
            this.INCLUDEEMPLOYEEINCHARGE.AutoSize = true;
            this.INCLUDEEMPLOYEEINCHARGE.Location = new Point(8, (int)global::FormText.C5);
            this.INCLUDEEMPLOYEEINCHARGE.Name = global::FormText.D5;
            this.INCLUDEEMPLOYEEINCHARGE.Size = new Size((int)global::FormText.E5, (int)global::FormText.F5);
            this.INCLUDEEMPLOYEEINCHARGE.TabIndex = (int)global::FormText.G5;
            this.INCLUDEEMPLOYEEINCHARGE.Text = global::FormText.H5;
            this.INCLUDEEMPLOYEEINCHARGE.UseVisualStyleBackColor = true;
            // 
            // INCLUDEEMPLOYEERIB
            // 
            this.INCLUDEEMPLOYEERIB.AutoSize = true;
            this.INCLUDEEMPLOYEERIB.Location = new Point(8, (int)global::FormText.I5);
            this.INCLUDEEMPLOYEERIB.Name = global::FormText.J5;
            this.INCLUDEEMPLOYEERIB.Size = new Size((int)global::FormText.K5, (int)global::FormText.L5);
            this.INCLUDEEMPLOYEERIB.TabIndex = (int)global::FormText.M5;
            this.INCLUDEEMPLOYEERIB.Text = global::FormText.N5;
            this.INCLUDEEMPLOYEERIB.UseVisualStyleBackColor = true;
            // 
            // INCLUDEEMPLOYEEADRESS
            // 
            this.INCLUDEEMPLOYEEADRESS.AutoSize = true;
            this.INCLUDEEMPLOYEEADRESS.Location = new Point(8, (int)global::FormText.O5);
            this.INCLUDEEMPLOYEEADRESS.Name = global::FormText.P5;
            this.INCLUDEEMPLOYEEADRESS.Size = new Size((int)global::FormText.Q5, (int)global::FormText.R5);
            this.INCLUDEEMPLOYEEADRESS.TabIndex = (int)global::FormText.S5;
            this.INCLUDEEMPLOYEEADRESS.Text = global::FormText.T5;
            this.INCLUDEEMPLOYEEADRESS.UseVisualStyleBackColor = true;
            // 
            // EMPLOYEERANKNAME
            // 
            this.EMPLOYEERANKNAME.AutoSize = true;
            this.EMPLOYEERANKNAME.Location = new Point(global::FormText.U5, (int)global::FormText.V5);
            this.EMPLOYEERANKNAME.Name = global::FormText.W5;
            this.EMPLOYEERANKNAME.Size = new Size((int)global::FormText.X5, (int)global::FormText.Y5);
            this.EMPLOYEERANKNAME.TabIndex = (int)global::FormText.Z5;
            this.EMPLOYEERANKNAME.Text = global::FormText.fm;
            this.EMPLOYEERANKNAME.UseVisualStyleBackColor = true;
            // 
            // textBoxINCLUDEEMPLOYEE
            // 
            this.textBoxINCLUDEEMPLOYEE.BackColor = SystemColors.InactiveBorder;
            this.textBoxINCLUDEEMPLOYEE.Location = new Point((int)global::FormText.fn, global::FormText.fo);
            this.textBoxINCLUDEEMPLOYEE.Name = global::FormText.fp;
            this.textBoxINCLUDEEMPLOYEE.Size = new Size((int)global::FormText.fq, (int)global::FormText.fr);
            this.textBoxINCLUDEEMPLOYEE.TabIndex = global::FormText.fs;
            // 
            // labelInclude
            // 
            this.labelInclude.AutoSize = true;
            this.labelInclude.BackColor = Color.Transparent;
            this.labelInclude.Location = new Point((int)global::FormText.ft, global::FormText.fu);
            this.labelInclude.Name = global::FormText.fv;
            this.labelInclude.Size = new Size((int)global::FormText.a6, (int)global::FormText.b6);
            this.labelInclude.TabIndex = (int)global::FormText.c6;
            this.labelInclude.Text = global::FormText.d6;
            // 
            // textBoxINCLUDEEMPLOYEENIC
            // 
            this.textBoxINCLUDEEMPLOYEENIC.BackColor = SystemColors.InactiveBorder;
            this.textBoxINCLUDEEMPLOYEENIC.Location = new Point(global::FormText.e6, global::FormText.f6);
            this.textBoxINCLUDEEMPLOYEENIC.Name = global::FormText.g6;
            this.textBoxINCLUDEEMPLOYEENIC.Size = new Size((int)global::FormText.h6, (int)global::FormText.i6);
            this.textBoxINCLUDEEMPLOYEENIC.TabIndex = global::FormText.j6;
            // 
            // textBoxINCLUDESOCIALSECURYIUM
            // 
            this.textBoxINCLUDESOCIALSECURYIUM.BackColor = SystemColors.InactiveBorder;
            this.textBoxINCLUDESOCIALSECURYIUM.Location = new Point(global::FormText.k6, global::FormText.l6);
            this.textBoxINCLUDESOCIALSECURYIUM.Name = global::FormText.m6;
            this.textBoxINCLUDESOCIALSECURYIUM.Size = new Size((int)global::FormText.n6, (int)global::FormText.o6);
            this.textBoxINCLUDESOCIALSECURYIUM.TabIndex = global::FormText.p6;
            // 
            // textBoxINCLUDEEMPLOYEEINCHARGE
            // 
            this.textBoxINCLUDEEMPLOYEEINCHARGE.BackColor = SystemColors.InactiveBorder;
            this.textBoxINCLUDEEMPLOYEEINCHARGE.Location = new Point(global::FormText.q6, global::FormText.r6);
            this.textBoxINCLUDEEMPLOYEEINCHARGE.Name = global::FormText.s6;
            this.textBoxINCLUDEEMPLOYEEINCHARGE.Size = new Size((int)global::FormText.t6, (int)global::FormText.u6);
            this.textBoxINCLUDEEMPLOYEEINCHARGE.TabIndex = global::FormText.v6;
            // 
            // textBoxINCLUDEEMPLOYEERIB
            // 
            this.textBoxINCLUDEEMPLOYEERIB.BackColor = SystemColors.InactiveBorder;
            this.textBoxINCLUDEEMPLOYEERIB.Location = new Point(global::FormText.w6, global::FormText.x6);
            this.textBoxINCLUDEEMPLOYEERIB.Name = global::FormText.y6;
            this.textBoxINCLUDEEMPLOYEERIB.Size = new Size((int)global::FormText.z6, (int)global::FormText.A6);
            this.textBoxINCLUDEEMPLOYEERIB.TabIndex = global::FormText.B6;
            // 
            // textBoxINCLUDEEMPLOYEEADRESS
            // 
            this.textBoxINCLUDEEMPLOYEEADRESS.BackColor = SystemColors.InactiveBorder;
            this.textBoxINCLUDEEMPLOYEEADRESS.Location = new Point(global::FormText.C6, global::FormText.D6);
            this.textBoxINCLUDEEMPLOYEEADRESS.Name = global::FormText.E6;
            this.textBoxINCLUDEEMPLOYEEADRESS.Size = new Size((int)global::FormText.F6, (int)global::FormText.G6);
            this.textBoxINCLUDEEMPLOYEEADRESS.TabIndex = global::FormText.H6;
            // 
            // INCLUDEEMPLOYEEPOSITION
            // 
            this.INCLUDEEMPLOYEEPOSITION.AutoSize = true;
            this.INCLUDEEMPLOYEEPOSITION.Location = new Point(8, (int)global::FormText.I6);
            this.INCLUDEEMPLOYEEPOSITION.Name = global::FormText.J6;
            this.INCLUDEEMPLOYEEPOSITION.Size = new Size((int)global::FormText.K6, (int)global::FormText.L6);
            this.INCLUDEEMPLOYEEPOSITION.TabIndex = global::FormText.M6;
            this.INCLUDEEMPLOYEEPOSITION.Text = global::FormText.N6;
            this.INCLUDEEMPLOYEEPOSITION.UseVisualStyleBackColor = true;
            // 
            // textBoxINCLUDEEMPLOYEEPOSITION
            // 
            this.textBoxINCLUDEEMPLOYEEPOSITION.BackColor = SystemColors.InactiveBorder;
            this.textBoxINCLUDEEMPLOYEEPOSITION.Location = new Point(global::FormText.O6, global::FormText.P6);
            this.textBoxINCLUDEEMPLOYEEPOSITION.Name = global::FormText.Q6;
            this.textBoxINCLUDEEMPLOYEEPOSITION.Size = new Size((int)global::FormText.R6, (int)global::FormText.S6);
            this.textBoxINCLUDEEMPLOYEEPOSITION.TabIndex = global::FormText.T6;
            // 
            // textBoxEMPLOYEERANKING
            // 
            this.textBoxEMPLOYEERANKING.BackColor = SystemColors.InactiveBorder;
            this.textBoxEMPLOYEERANKING.Location = new Point(global::FormText.U6, global::FormText.V6);
            this.textBoxEMPLOYEERANKING.Name = global::FormText.W6;
            this.textBoxEMPLOYEERANKING.Size = new Size((int)global::FormText.X6, (int)global::FormText.Y6);
            this.textBoxEMPLOYEERANKING.TabIndex = global::FormText.Z6;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.INCLUDEEMPLOYEERIB);
            this.groupBoxOptions.Controls.Add(this.INCLUDEEMPLOYEEINCHARGE);
            this.groupBoxOptions.Controls.Add(this.INCLUDEEMPLOYEEADRESS);
            this.groupBoxOptions.Controls.Add(this.INCLUDEEMPLOYEEPOSITION);
            this.groupBoxOptions.Controls.Add(this.INCLUDEEMPLOYEENIC);
            this.groupBoxOptions.Controls.Add(this.INCLUDEEMPLOYEESOCIALSECURYIUM);
            this.groupBoxOptions.Location = new Point(global::FormText.fw, (int)global::FormText.fx);
            this.groupBoxOptions.Name = global::FormText.fy;
            this.groupBoxOptions.Size = new Size(global::FormText.fz, global::FormText.gb);
            this.groupBoxOptions.TabIndex = global::FormText.gc;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = global::FormText.gd;
            // 
            // labelAdress
            // 
            this.labelAdress.AutoSize = true;
            this.labelAdress.BackColor = Color.Transparent;
            this.labelAdress.Location = new Point((int)global::FormText.ge, (int)global::FormText.gf);
            this.labelAdress.Name = global::FormText.gg;
            this.labelAdress.Size = new Size(global::FormText.a7, (int)global::FormText.b7);
            this.labelAdress.TabIndex = global::FormText.c7;
            this.labelAdress.Text = global::FormText.d7;
            // 
            // EMPLOYEEADRESS
            // 
            this.EMPLOYEEADRESS.Location = new Point(global::FormText.e7, (int)global::FormText.f7);
            this.EMPLOYEEADRESS.Name = global::FormText.g7;
            this.EMPLOYEEADRESS.Size = new Size(global::FormText.h7, (int)global::FormText.i7);
            this.EMPLOYEEADRESS.TabIndex = (int)global::FormText.j7;
            // 
            // textBoxEMPLOYEERANKNAME
            // 
            this.textBoxEMPLOYEERANKNAME.BackColor = SystemColors.InactiveBorder;
            this.textBoxEMPLOYEERANKNAME.Location = new Point(global::FormText.k7, global::FormText.l7);
            this.textBoxEMPLOYEERANKNAME.Name = global::FormText.m7;
            this.textBoxEMPLOYEERANKNAME.Size = new Size((int)global::FormText.n7, (int)global::FormText.o7);
            this.textBoxEMPLOYEERANKNAME.TabIndex = global::FormText.p7;
            // 
            // textBoxRANKSTARTDATE
            // 
            this.textBoxRANKSTARTDATE.BackColor = SystemColors.InactiveBorder;
            this.textBoxRANKSTARTDATE.Location = new Point(global::FormText.q7, global::FormText.r7);
            this.textBoxRANKSTARTDATE.Multiline = true;
            this.textBoxRANKSTARTDATE.Name = global::FormText.s7;
            this.textBoxRANKSTARTDATE.ScrollBars = ScrollBars.Both;
            this.textBoxRANKSTARTDATE.Size = new Size(global::FormText.t7, global::FormText.u7);
            this.textBoxRANKSTARTDATE.TabIndex = global::FormText.v7;
            // 
            // RptConfForm
            // 
            this.AutoScaleDimensions = new SizeF(global::FormText.w7, global::FormText.x7);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(global::FormText.y7, global::FormText.z7);
            this.Controls.Add(this.textBoxRANKSTARTDATE);
            this.Controls.Add(this.textBoxEMPLOYEERANKNAME);
            this.Controls.Add(this.labelAdress);
            this.Controls.Add(this.EMPLOYEEADRESS);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.textBoxEMPLOYEERANKING);
            this.Controls.Add(this.textBoxINCLUDEEMPLOYEEPOSITION);
            this.Controls.Add(this.textBoxINCLUDEEMPLOYEEADRESS);
            this.Controls.Add(this.textBoxINCLUDEEMPLOYEERIB);
            this.Controls.Add(this.textBoxINCLUDEEMPLOYEEINCHARGE);
            this.Controls.Add(this.textBoxINCLUDESOCIALSECURYIUM);
            this.Controls.Add(this.textBoxINCLUDEEMPLOYEENIC);
            this.Controls.Add(this.labelInclude);
            this.Controls.Add(this.textBoxINCLUDEEMPLOYEE);
            this.Controls.Add(this.EMPLOYEERANKNAME);
            this.Controls.Add(this.labelNic);
            this.Controls.Add(this.EMPLOYEENIC);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.EMPLOYEEPOSITION);
            this.Controls.Add(this.labelSocialSecurity);
            this.Controls.Add(this.EMPLOYEESOCIALSECURITY);
            this.Controls.Add(this.labelEmployeesNames);
            this.Controls.Add(this.labelMatricule);
            this.Controls.Add(this.EMPLOYEESNAMES);
            this.Controls.Add(this.matricule);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bindingNavigator1);
            this.MaximizeBox = false;
            this.Name = global::FormText.A7;
            this.Text = global::FormText.B7;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxOptions.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
