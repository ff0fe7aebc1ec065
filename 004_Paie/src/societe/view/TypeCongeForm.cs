/*
 * Edits the rows returned by CompanyDao2 in a grid with a navigator bar, using the same load, save
 * and reload cycle driven by a mode string. The constructor binds the first table through one
 * binding source shared by the grid and the navigator, then sets column widths, visibility and
 * headers. update() commits the pending edit, writes through the DAO, reloads and rebinds.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paie.societe.dao;
using System.Threading;
using System.Globalization;
using System.Tools;
using Paie.personnalisation;
using Paie.Properties;

namespace Paie.societe.view
{
    /// <summary>
    /// Permet de gérer les éléments de la page pour saisir les Types de congé
    /// </summary>
    public class TypeCongeForm : Form
    {
        /// <summary>
        /// This DAO is used both for the initial load and for every save and reload.
        /// </summary>
        CompanyDao2 
            typeCongeDAO = new CompanyDao2();
        DataSet 
            typeCongeDataSet;
        /// <summary>
        /// The mode starts at UiConstants.inc. After a successful save it becomes UiConstants.hm
        /// rather than this starting value.
        /// </summary>
        String 
            mod = UiConstants.inc;

        private IContainer components = null;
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
        private BindingSource typeCongeBindingSource;
        private DataGridView dataGridViewConges;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripBtnEnregister;

        public TypeCongeForm()
        {
            try
            {
                // The French culture governs how the grid formats and parses numbers. A failure
                // here is ignored.
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception ex) { }
            InitializeComponent();
            try
            {
                typeCongeDataSet = typeCongeDAO.getAllDataSet();
                
                typeCongeBindingSource.DataSource = typeCongeDataSet.Tables[0];
                dataGridViewConges.DataSource = typeCongeBindingSource;
                // Column 2 is taken by position, so it depends on the column order the DAO
                // returns. With fewer than three columns that line throws, and the rest of the
                // setup is skipped and only logged.
                bindingNavigator1.BindingSource = typeCongeBindingSource;
                //masquer le cumul d'absence
                dataGridViewConges.Columns[2].Width = 300;
                dataGridViewConges.Columns["csmm_codndcm"].Visible = false;
                dataGridViewConges.Columns["csmm_dtcr"].Visible = true;
                // This column is found by the name held in UiConstants.am, so it must match a
                // column of the loaded table.
                dataGridViewConges.Columns[UiConstants.am].Visible = true;
                dataGridViewConges.Columns["csmm_user"].Width = 150;
                dataGridViewConges.Columns["csmm_numero"].HeaderText = "Num";
                dataGridViewConges.Columns["csmm_libl"].HeaderText = "Libellé";
                //personnaliserDATAGRIDVIEW
                PersonnaliserDATAGRIDVIEW.personnaliser(dataGridViewConges);
                Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);
                PersonnaliserButtons.personnaliserToolStripButtonEnregistrer(toolStripBtnEnregister);
                PersonnaliserBindingNavigator.personnaliser(bindingNavigator1);
            }
            catch (Exception ex)
            {
                Paie.Outils.SYS_LOG_Modele.tracerException(ex);
            }
        }

        private void update()
        {
            try
            {
                // valider la grille pour terminer l'opération commencée par l'utilisateur.
                this.Validate();
                // This pushes the cell being edited into its DataRow before the write. Errors are
                // ignored.
                typeCongeBindingSource.EndEdit();
            }
            catch (Exception ex) { }
            
            try
            {
                //activer notre form pour alerter l'utilisateur
                LoadingForm lg = new LoadingForm();
                lg.mod_formulaire = mod;
                lg.Show(this);
                lg.startProcess();
                lg.Close();
                //Mettre à jour largrille et le datagridview
                typeCongeDAO.updateDataSet(typeCongeDataSet, mod);
                typeCongeDataSet = typeCongeDAO.getAllDataSet();
                typeCongeBindingSource.DataSource = typeCongeDataSet.Tables[0];
                dataGridViewConges.DataSource = typeCongeBindingSource;
                bindingNavigator1.BindingSource = typeCongeBindingSource;
                //remettre le modif à null
                mod = UiConstants.hm;
            }
            catch (Exception ex)
            {
                // On failure mod is left unchanged and the old dataset stays bound.
                Paie.Outils.SYS_LOG_Modele.tracerException(ex);
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        private void bsAjouter_Click(object sender, EventArgs e)
        {
            // This handler is attached to the delete button and only records the mode. The
            // navigator performs the removal.
            mod = UiConstants.im;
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
        /// The add, delete and save buttons are created disabled, so their Click handlers run only
        /// after they are enabled. Unlike the grid in TauxAnciennteForm, this grid is not docked
        /// and keeps a fixed location and size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TypeCongeForm));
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
            this.toolStripBtnEnregister = new ToolStripButton();
            this.typeCongeBindingSource = new BindingSource(this.components);
            this.dataGridViewConges = new DataGridView();
            ((ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((ISupportInitialize)(this.typeCongeBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridViewConges)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = this.bindingNavigatorAddNewItem;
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
            this.toolStripBtnEnregister});
            this.bindingNavigator1.Location = new Point(0, 0);
            this.bindingNavigator1.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator1.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator1.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator1.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator1.Name = UiConstants.om;
            this.bindingNavigator1.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator1.Size = new Size(UiConstants.pm, (int)UiConstants.qm);
            this.bindingNavigator1.TabIndex = 0;
            this.bindingNavigator1.Text = UiConstants.rm;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Enabled = false;
            this.bindingNavigatorAddNewItem.Image = ((Image)(resources.GetObject(UiConstants.sm)));
            this.bindingNavigatorAddNewItem.Name = UiConstants.tm;
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new Size((int)UiConstants.um, (int)UiConstants.vm);
            this.bindingNavigatorAddNewItem.Text = UiConstants.wm;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = UiConstants.xm;
            this.bindingNavigatorCountItem.Size = new Size((int)UiConstants.ym, (int)UiConstants.zm);
            this.bindingNavigatorCountItem.Text = UiConstants.Am;
            this.bindingNavigatorCountItem.ToolTipText = UiConstants.Bm;
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Enabled = false;
            this.bindingNavigatorDeleteItem.Image = ((Image)(resources.GetObject(UiConstants.Cm)));
            this.bindingNavigatorDeleteItem.Name = UiConstants.Dm;
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new Size((int)UiConstants.Em, (int)UiConstants.Fm);
            this.bindingNavigatorDeleteItem.Text = UiConstants.Gm;
            this.bindingNavigatorDeleteItem.Click += new EventHandler(this.bsAjouter_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((Image)(resources.GetObject(UiConstants.Hm)));
            this.bindingNavigatorMoveFirstItem.Name = UiConstants.Im;
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new Size((int)UiConstants.Jm, (int)UiConstants.Km);
            this.bindingNavigatorMoveFirstItem.Text = UiConstants.Lm;
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((Image)(resources.GetObject(UiConstants.Mm)));
            this.bindingNavigatorMovePreviousItem.Name = UiConstants.Nm;
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new Size((int)UiConstants.Om, (int)UiConstants.Pm);
            this.bindingNavigatorMovePreviousItem.Text = UiConstants.Qm;
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = UiConstants.Rm;
            this.bindingNavigatorSeparator.Size = new Size(6, (int)UiConstants.Sm);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = UiConstants.Tm;
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = UiConstants.Um;
            this.bindingNavigatorPositionItem.Size = new Size((int)UiConstants.Vm, (int)UiConstants.Wm);
            this.bindingNavigatorPositionItem.Text = UiConstants.Xm;
            this.bindingNavigatorPositionItem.ToolTipText = UiConstants.Ym;
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = UiConstants.Zm;
            this.bindingNavigatorSeparator1.Size = new Size(6, (int)UiConstants.inh);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((Image)(resources.GetObject(UiConstants.ini)));
            this.bindingNavigatorMoveNextItem.Name = UiConstants.inj;
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new Size((int)UiConstants.ink, (int)UiConstants.inl);
            this.bindingNavigatorMoveNextItem.Text = UiConstants.inm;
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((Image)(resources.GetObject(UiConstants.inn)));
            this.bindingNavigatorMoveLastItem.Name = UiConstants.ino;
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new Size((int)UiConstants.inp, (int)UiConstants.inq);
            this.bindingNavigatorMoveLastItem.Text = UiConstants.an;
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = UiConstants.bn;
            this.bindingNavigatorSeparator2.Size = new Size(6, (int)UiConstants.cn);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = UiConstants.dn;
            this.toolStripSeparator1.Size = new Size(6, (int)UiConstants.en);
            // 
            // toolStripBtnEnregister
            // 
            this.toolStripBtnEnregister.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripBtnEnregister.Enabled = false;
            this.toolStripBtnEnregister.Image = ImageResources.GetImage161();
            this.toolStripBtnEnregister.Name = UiConstants.fn;
            this.toolStripBtnEnregister.RightToLeftAutoMirrorImage = true;
            this.toolStripBtnEnregister.Size = new Size((int)UiConstants.gn, (int)UiConstants.hn);
            this.toolStripBtnEnregister.Text = UiConstants.@in;
            this.toolStripBtnEnregister.Click += new EventHandler(this.toolStripFiltrer_Click);
            // 
            // dataGridViewConges
            // 
            this.dataGridViewConges.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewConges.Location = new Point(0, (int)UiConstants.jn);
            this.dataGridViewConges.Name = UiConstants.kn;
            this.dataGridViewConges.Size = new Size(UiConstants.ln, UiConstants.mn);
            this.dataGridViewConges.TabIndex = 1;
            // 
            // TypeCongeForm
            // 
            this.AutoScaleDimensions = new SizeF(UiConstants.nn, UiConstants.on);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(UiConstants.pn, UiConstants.qn);
            this.Controls.Add(this.dataGridViewConges);
            this.Controls.Add(this.bindingNavigator1);
            this.MaximizeBox = false;
            this.Name = UiConstants.rn;
            this.Text = UiConstants.sn;
            ((ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((ISupportInitialize)(this.typeCongeBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridViewConges)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
