/*
 * Edits a rate table whose rows hold lower and upper bracket bounds, a rate and a deduction, and
 * saves it back through TauxIGRDAO. The constructor loads a DataSet and binds its first table,
 * through bindingSource1, to both the grid and the navigator. The delete button only records
 * DELETE_STATE in the shared state field. Saving runs RefreshRecords, which commits pending edits,
 * passes that state to the DAO, reloads the rows and resets the state to neutral.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Paie.personnalisation;
using Paie.societe.dao;
using System.Tools.dao;

namespace Paie.societe.view
{
    public class TauxIGRForm : System.Windows.Forms.Form
    {
        TauxIGRDAO tauxIGRDAO = new TauxIGRDAO();
        System.Data.DataSet dataSet;
        /// <summary>
        /// Mode handed to the DAO on save. It becomes DELETE_STATE after a delete click and returns
        /// to PAS_DE_TRANSACTION only after a save that does not throw.
        /// </summary>
        private string state = PaieConfig.PAS_DE_TRANSACTION;

        public TauxIGRForm()
        {
            try
            {
                // fr-FR makes the grid parse and format numbers with French separators, for
                // example 12,5. If this fails, the exception is ignored and the current culture
                // stays.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("fr-FR");
            }
            catch (Exception ex)
            {
            }
            
            InitializeComponent();

            try
            {
                dataSet = tauxIGRDAO.getAllDataSet();
                this.bindingSource1.DataSource = dataSet.Tables[0];
                this.dataGridView.DataSource = bindingSource1;
                this.bindingNavigator.BindingSource = bindingSource1;

                // Columns are looked up by name. A missing column returns null, so the exception
                // lands in the catch below and every styling call after it is skipped.
                dataGridView.Columns[TauxIGR.IDENT_TAUX_IGR].Visible = false;
                dataGridView.Columns[TauxIGR.TRANCHE_INF].Visible = true;
                dataGridView.Columns[TauxIGR.TRANCHE_SUP].Visible = true;
                dataGridView.Columns[TauxIGR.TAUX].Visible = true;
                dataGridView.Columns[TauxIGR.DEDUCTION_CREDIT_IMPOT].Visible = true;

                // CACHER
                dataGridView.Columns[TauxIGR.NOM_PC_CREATE].Visible = false;
                dataGridView.Columns[TauxIGR.DATE_CREATE].Visible = false;
                dataGridView.Columns[TauxIGR.NOM_PC_LAST_UPDATE].Visible = false;
                dataGridView.Columns[TauxIGR.DATE_LAST_UPDATE].Visible = false;
                dataGridView.Columns[TauxIGR.TIMES_TAMP].Visible = false;
                
                Paie.personnalisation.PersonnaliserDATAGRIDVIEW.personnaliser(dataGridView);
                Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);
                PersonnaliserButtons.personnaliserToolStripButtonEnregistrer(this.bindingToolStripButtonEnregistrer);
                PersonnaliserBindingNavigator.personnaliser(bindingNavigator);
            }
            catch (Exception ex)
            {
                // Load and styling failures are only logged, so the form still opens, possibly
                // with an empty or half-configured grid.
                Paie.Outils.SYS_LOG_Modele.tracerException(ex);
            }
        }

        private void RefreshRecords()
        {
            try
            {
				// Validate commits the current cell and EndEdit the current row into the
				// DataTable, so the DAO sees an edit still open in the grid. A failure here is
				// ignored and the save goes ahead.
				this.Validate();
				bindingSource1.EndEdit();
            }
            catch (Exception ex)
            {
            }
			
            // MAJ la base de donnees avec le viewData
            try
            {
                // The loading form receives the same mode later given to the DAO. It is shown, run
                // and closed before the update starts, and the using block disposes it.
                using (LoadingForm load = new LoadingForm()) { load.mod_formulaire = state; load.Show(this); load.startProcess(); load.Close(); }

				tauxIGRDAO.updateDataSet(dataSet, state);
				
                // The reload replaces the in-memory rows with what the database now holds. All
                // three bindings are re-pointed because the previous DataTable is dropped.
                dataSet = tauxIGRDAO.getAllDataSet();
                this.bindingSource1.DataSource = dataSet.Tables[0];
                this.dataGridView.DataSource = bindingSource1;
				this.bindingNavigator.BindingSource = bindingSource1;
				
                state = PaieConfig.PAS_DE_TRANSACTION; // Retour à une situation neutre
            }
            catch (Exception ex)
            {
                // Here state is not reset, so the next save sends the same mode again.
                Paie.Outils.SYS_LOG_Modele.tracerException(ex);
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        private void bindingToolStripButtonDelete_Click(object sender, EventArgs e)
        {
            // The navigator's DeleteItem binding removes the current row itself. This handler only
            // marks the mode for the next save.
            state = PaieConfig.DELETE_STATE;
        }

        private void bindingToolStripButtonEnregistrer_Click_1(object sender, EventArgs e)
        {
			RefreshRecords();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingNavigator bindingNavigator;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bindingToolStripButtonEnregistrer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this adds the save button to the navigator strip and wires the delete
        /// and save Click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TauxIGRForm));
            this.bindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingToolStripButtonEnregistrer = new System.Windows.Forms.ToolStripButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridView = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).BeginInit();
            this.bindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            this.bindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.bindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.bindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.bindingToolStripButtonEnregistrer});
            this.bindingNavigator.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.bindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.bindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.bindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.bindingNavigator.Name = UiConstants.pj;
            this.bindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.bindingNavigator.Size = new System.Drawing.Size(UiConstants.qj, (int)UiConstants.rj);
            this.bindingNavigator.TabIndex = 0;
            this.bindingNavigator.Text = UiConstants.sj;
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.tj)));
            this.bindingNavigatorAddNewItem.Name = UiConstants.uj;
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size((int)UiConstants.vj, (int)UiConstants.wj);
            this.bindingNavigatorAddNewItem.Text = UiConstants.xj;
            this.bindingNavigatorCountItem.Name = UiConstants.yj;
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size((int)UiConstants.zj, (int)UiConstants.Aj);
            this.bindingNavigatorCountItem.Text = UiConstants.Bj;
            this.bindingNavigatorCountItem.ToolTipText = UiConstants.Cj;
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.Dj)));
            this.bindingNavigatorDeleteItem.Name = UiConstants.Ej;
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size((int)UiConstants.Fj, (int)UiConstants.Gj);
            this.bindingNavigatorDeleteItem.Text = UiConstants.Hj;
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.bindingToolStripButtonDelete_Click);
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.Ij)));
            this.bindingNavigatorMoveFirstItem.Name = UiConstants.Jj;
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size((int)UiConstants.Kj, (int)UiConstants.Lj);
            this.bindingNavigatorMoveFirstItem.Text = UiConstants.Mj;
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.Nj)));
            this.bindingNavigatorMovePreviousItem.Name = UiConstants.Oj;
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size((int)UiConstants.Pj, (int)UiConstants.Qj);
            this.bindingNavigatorMovePreviousItem.Text = UiConstants.Rj;
            this.bindingNavigatorSeparator.Name = UiConstants.Sj;
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, (int)UiConstants.Tj);
            this.bindingNavigatorPositionItem.AccessibleName = UiConstants.Uj;
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = UiConstants.Vj;
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size((int)UiConstants.Wj, (int)UiConstants.Xj);
            this.bindingNavigatorPositionItem.Text = UiConstants.Yj;
            this.bindingNavigatorPositionItem.ToolTipText = UiConstants.Zj;
            this.bindingNavigatorSeparator1.Name = UiConstants.imd;
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, (int)UiConstants.ime);
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.imf)));
            this.bindingNavigatorMoveNextItem.Name = UiConstants.img;
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size((int)UiConstants.imh, (int)UiConstants.imi);
            this.bindingNavigatorMoveNextItem.Text = UiConstants.imj;
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.imk)));
            this.bindingNavigatorMoveLastItem.Name = UiConstants.iml;
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size((int)UiConstants.imm, (int)UiConstants.ak);
            this.bindingNavigatorMoveLastItem.Text = UiConstants.bk;
            this.bindingNavigatorSeparator2.Name = UiConstants.ck;
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, (int)UiConstants.dk);
            this.toolStripSeparator1.Name = UiConstants.ek;
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, (int)UiConstants.fk);
            this.bindingToolStripButtonEnregistrer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingToolStripButtonEnregistrer.Image = Paie.Properties.ImageResources.GetImage161();
            this.bindingToolStripButtonEnregistrer.Name = UiConstants.gk;
            this.bindingToolStripButtonEnregistrer.RightToLeftAutoMirrorImage = true;
            this.bindingToolStripButtonEnregistrer.Size = new System.Drawing.Size((int)UiConstants.hk, (int)UiConstants.ik);
            this.bindingToolStripButtonEnregistrer.Text = UiConstants.jk;
            this.bindingToolStripButtonEnregistrer.Click += new System.EventHandler(this.bindingToolStripButtonEnregistrer_Click_1);
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, (int)UiConstants.kk);
            this.dataGridView.Name = UiConstants.lk;
            this.dataGridView.Size = new System.Drawing.Size(UiConstants.mk, UiConstants.nk);
            this.dataGridView.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(UiConstants.ok, UiConstants.pk);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(UiConstants.qk, UiConstants.rk);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.bindingNavigator);
            this.MaximizeBox = false;
            this.Name = UiConstants.sk;
            this.Text = UiConstants.tk;
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator)).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
