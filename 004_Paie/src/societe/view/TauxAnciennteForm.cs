/*
 * Edits the rows returned by TauxAnciennteDAO in a grid with a navigator bar, and writes them back
 * when the save button is clicked. The constructor loads the dataset and binds its first table
 * through one binding source, which the grid and the navigator share. Saving runs update(), which
 * passes the dataset and the mode string to the DAO, then reloads and rebinds. The delete button
 * only records the mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Tools.dao;
using System.Threading;
using System.Globalization;
using Paie.personnalisation;
using Paie.Properties;
using System.Tools;

namespace Paie.societe.view
{

    /// <summary>
    /// Permet de gérer les durées des taux ancienntés.
    /// </summary>
    
    public class TauxAnciennteForm : Form
    {
        /// <summary>
        /// This is the working copy that the grid edits in place. After each save update() replaces
        /// it with a fresh load, so a reference held elsewhere then points at the old data.
        /// </summary>
        DataSet tauxAnciennteDataSet;
        TauxAnciennteDAO tauxAnciennteDAO = new TauxAnciennteDAO();
        /// <summary>
        /// This mode string goes to both LoadingForm and the DAO. It is empty at start and set by
        /// the delete handler. It is emptied again only after a save succeeds, so a failed save
        /// keeps it for the next attempt.
        /// </summary>
        String mod = "";

        private IContainer components = null;
        private BindingNavigator bindingNavigator2;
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
        private BindingSource anciennteBindingSource;
        private DataGridView dataGridViewAnciennte;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbtnEnregistrer;
        
        public TauxAnciennteForm()
        {
            try
            {
                // The culture is set before any control exists, so the grid formats and parses
                // numbers the French way (2,5 rather than 2.5). If this throws, the previous
                // culture stays.
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception ex) { }
            
            InitializeComponent();
            
            try
            {
                tauxAnciennteDataSet = tauxAnciennteDAO.getAllDataSet();
                anciennteBindingSource.DataSource = tauxAnciennteDataSet.Tables[0];
                dataGridViewAnciennte.DataSource = anciennteBindingSource;
                // The grid builds its columns from the bound table, so the lookups by name only
                // work after this binding. A name the table lacks makes its line throw, and every
                // step after it is skipped and only logged.
                bindingNavigator2.BindingSource = anciennteBindingSource;
                //masquer les champs
                dataGridViewAnciennte.Columns["ancnt_id"].Visible = false;
                dataGridViewAnciennte.Columns["ancnt_taux"].Visible = true;
                dataGridViewAnciennte.Columns["ancnt_impl"].Visible = true;
                dataGridViewAnciennte.Columns["ancnt_smbl"].Visible = true;

                dataGridViewAnciennte.Columns["ancnt_dtcr"].Visible = false;
                dataGridViewAnciennte.Columns["ancnt_dtmj"].Visible = false;
                dataGridViewAnciennte.Columns["ancnt_user"].Visible = false;
                dataGridViewAnciennte.Columns["ancnt_orgn"].Visible = false;
                dataGridViewAnciennte.Columns["ancnt_deld"].Visible = false;
                PersonnaliserDATAGRIDVIEW.personnaliser(dataGridViewAnciennte);
                Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);
                PersonnaliserButtons.personnaliserToolStripButtonEnregistrer(tsbtnEnregistrer);
                PersonnaliserBindingNavigator.personnaliser(bindingNavigator2);
            }
            catch (Exception ex)
            {
                Paie.Outils.SYS_LOG_Modele.tracerException(ex);
            }
        }

        /// <summary>
        /// Commits the grid edits, shows the progress window, writes the dataset through the DAO
        /// with the current mode, then reloads everything from the database. A failure in any of
        /// these steps is logged and shown, and the screen is left unchanged.
        /// </summary>
        private void update()
        {
            try
            {
                // valider la grille pour terminer l'opération commencée par l'utilisateur.
                this.Validate();
                // Validate and EndEdit push the cell being edited into its DataRow so the DAO sees
                // it. Errors here are ignored and the save goes on.
                anciennteBindingSource.EndEdit();
            }
            catch (Exception ex) { }

            try
            {
                //activer notre form pour alerter l'utilisateur
                LoadingForm lg = new LoadingForm();
                lg.mod_formulaire = mod;
                // The progress window is owned by this form and is closed again before the DAO
                // write begins.
                lg.Show(this);
                lg.startProcess();
                lg.Close();

                //Mettre à jour largrille et le datagridview
                tauxAnciennteDAO.updateDataSet(tauxAnciennteDataSet, mod);
                tauxAnciennteDataSet = tauxAnciennteDAO.getAllDataSet();
                anciennteBindingSource.DataSource = tauxAnciennteDataSet.Tables[0];
                dataGridViewAnciennte.DataSource = anciennteBindingSource;
                bindingNavigator2.BindingSource = anciennteBindingSource;
                //remettre le modif à null
                mod = "";
            }
            catch (Exception ex)
            {
                // If the write or the reload throws, mod keeps its value and the previous dataset
                // stays bound.
                Paie.Outils.SYS_LOG_Modele.tracerException(ex);
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        /// <summary>
        /// This handler is attached to the delete button, not to add. The navigator removes the row
        /// through its DeleteItem, and this handler only records the mode.
        /// </summary>
        private void bsAjouter_Click(object sender, EventArgs e)
        {
            mod = UiConstants.inb;
        }

        private void toolStripUpdateList_Click(object sender, EventArgs e)
        {
            update();
        }

        private void toolStripFiltrer_Click(object sender, EventArgs e)
        {
            update();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is added to Controls before the navigator, so the navigator is docked first
        /// along the top and the filled grid takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TauxAnciennteForm));
            this.bindingNavigator2 = new BindingNavigator(this.components);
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
            this.tsbtnEnregistrer = new ToolStripButton();
            this.anciennteBindingSource = new BindingSource(this.components);
            this.dataGridViewAnciennte = new DataGridView();
            ((ISupportInitialize)(this.bindingNavigator2)).BeginInit();
            this.bindingNavigator2.SuspendLayout();
            ((ISupportInitialize)(this.anciennteBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridViewAnciennte)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingNavigator2
            // 
            this.bindingNavigator2.AddNewItem = this.bindingNavigatorAddNewItem;
            this.bindingNavigator2.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator2.DeleteItem = this.bindingNavigatorDeleteItem;
            this.bindingNavigator2.Items.AddRange(new ToolStripItem[] {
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
            this.tsbtnEnregistrer});
            this.bindingNavigator2.Location = new Point(0, 0);
            this.bindingNavigator2.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator2.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator2.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator2.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator2.Name = UiConstants.Nk;
            this.bindingNavigator2.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator2.Size = new Size(UiConstants.Ok, (int)UiConstants.Pk);
            this.bindingNavigator2.TabIndex = 0;
            this.bindingNavigator2.Text = UiConstants.Qk;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((Image)(resources.GetObject(UiConstants.Rk)));
            this.bindingNavigatorAddNewItem.Name = UiConstants.Sk;
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new Size((int)UiConstants.Tk, (int)UiConstants.Uk);
            this.bindingNavigatorAddNewItem.Text = UiConstants.Vk;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = UiConstants.Wk;
            this.bindingNavigatorCountItem.Size = new Size((int)UiConstants.Xk, (int)UiConstants.Yk);
            this.bindingNavigatorCountItem.Text = UiConstants.Zk;
            this.bindingNavigatorCountItem.ToolTipText = UiConstants.imn;
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((Image)(resources.GetObject(UiConstants.imo)));
            this.bindingNavigatorDeleteItem.Name = UiConstants.imp;
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new Size((int)UiConstants.imq, (int)UiConstants.imr);
            this.bindingNavigatorDeleteItem.Text = UiConstants.ims;
            this.bindingNavigatorDeleteItem.Click += new EventHandler(this.bsAjouter_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((Image)(resources.GetObject(UiConstants.imt)));
            this.bindingNavigatorMoveFirstItem.Name = UiConstants.imu;
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size((int)UiConstants.imv, (int)UiConstants.imw);
            this.bindingNavigatorMoveFirstItem.Text = UiConstants.al;
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((Image)(resources.GetObject(UiConstants.bl)));
            this.bindingNavigatorMovePreviousItem.Name = UiConstants.cl;
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size((int)UiConstants.dl, (int)UiConstants.el);
            this.bindingNavigatorMovePreviousItem.Text = UiConstants.fl;
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = UiConstants.gl;
            this.bindingNavigatorSeparator.Size = new Size(6, (int)UiConstants.hl);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = UiConstants.il;
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = UiConstants.jl;
            this.bindingNavigatorPositionItem.Size = new Size((int)UiConstants.kl, (int)UiConstants.ll);
            this.bindingNavigatorPositionItem.Text = UiConstants.ml;
            this.bindingNavigatorPositionItem.ToolTipText = UiConstants.nl;
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = UiConstants.ol;
            this.bindingNavigatorSeparator1.Size = new Size(6, (int)UiConstants.pl);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((Image)(resources.GetObject(UiConstants.ql)));
            this.bindingNavigatorMoveNextItem.Name = UiConstants.rl;
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size((int)UiConstants.sl, (int)UiConstants.tl);
            this.bindingNavigatorMoveNextItem.Text = UiConstants.ul;
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((Image)(resources.GetObject(UiConstants.vl)));
            this.bindingNavigatorMoveLastItem.Name = UiConstants.wl;
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size((int)UiConstants.xl, (int)UiConstants.yl);
            this.bindingNavigatorMoveLastItem.Text = UiConstants.zl;
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = UiConstants.Al;
            this.bindingNavigatorSeparator2.Size = new Size(6, (int)UiConstants.Bl);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = UiConstants.Cl;
            this.toolStripSeparator1.Size = new Size(6, (int)UiConstants.Dl);
            // 
            // tsbtnEnregistrer
            // 
            this.tsbtnEnregistrer.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsbtnEnregistrer.Image = ImageResources.GetImage161();
            this.tsbtnEnregistrer.Name = UiConstants.El;
            this.tsbtnEnregistrer.RightToLeftAutoMirrorImage = true;
            this.tsbtnEnregistrer.Size = new Size((int)UiConstants.Fl, (int)UiConstants.Gl);
            this.tsbtnEnregistrer.Text = UiConstants.Hl;
            this.tsbtnEnregistrer.Click += new EventHandler(this.toolStripFiltrer_Click);
            // 
            // dataGridViewAnciennte
            // 
            this.dataGridViewAnciennte.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAnciennte.Dock = DockStyle.Fill;
            this.dataGridViewAnciennte.Location = new Point(0, (int)UiConstants.Il);
            this.dataGridViewAnciennte.Name = UiConstants.Jl;
            this.dataGridViewAnciennte.Size = new Size(UiConstants.Kl, UiConstants.Ll);
            this.dataGridViewAnciennte.TabIndex = 1;
            // 
            // TauxAnciennteForm
            // 
            this.AutoScaleDimensions = new SizeF(UiConstants.Ml, UiConstants.Nl);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(UiConstants.Ol, UiConstants.Pl);
            this.Controls.Add(this.dataGridViewAnciennte);
            this.Controls.Add(this.bindingNavigator2);
            this.MaximizeBox = false;
            this.Name = UiConstants.Ql;
            this.Text = UiConstants.Rl;
            ((ISupportInitialize)(this.bindingNavigator2)).EndInit();
            this.bindingNavigator2.ResumeLayout(false);
            this.bindingNavigator2.PerformLayout();
            ((ISupportInitialize)(this.anciennteBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridViewAnciennte)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
