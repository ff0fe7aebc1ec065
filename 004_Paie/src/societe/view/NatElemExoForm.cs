/*
 * Grid editor for exoneration nature records, loaded from NatElemExoDAO. The grid and the
 * BindingNavigator share one BindingSource over the first table of the dataset, so navigation, add
 * and delete all act on the same rows. The string modeFormulaire records whether a delete was
 * clicked. Saving passes that string to a LoadingForm and to updateDataSet, reloads the dataset
 * and rebinds it.
 */
namespace Paie.societe.view
{
    using Paie.Outils;
    using Paie.personnalisation;
    using Paie.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Tools.dao;
    using System.Tools.metier;
    using System.Windows.Forms;

    public class NatElemExoForm : Form
    {
        private NatElemExoDAO natElemExoDao = new NatElemExoDAO();
        private DataSet natureDataSet;
        /// <summary>
        /// Starts as "Fen_ND" and becomes "Fen_NA" after a delete click. Only a successful save
        /// resets it, so a save after any deletion uses "Fen_NA" even if rows were also edited.
        /// </summary>
        private string modeFormulaire = "Fen_ND";
        private IContainer components = null;
        private BindingNavigator bindingNavigator;
        private ToolStripButton addNewItem;
        private ToolStripLabel countItem;
        private ToolStripButton deleteItem;
        private ToolStripButton moveFirstItem;
        private ToolStripButton movePreviousItem;
        private ToolStripSeparator separator;
        private ToolStripTextBox positionItem;
        private ToolStripSeparator separator1;
        private ToolStripButton moveNextItem;
        private ToolStripButton moveLastItem;
        private ToolStripSeparator separator2;
        private BindingSource bindingSource;
        private DataGridView dataGridView;
        private ToolStripSeparator separator3;
        private ToolStripButton saveItem;

        public NatElemExoForm()
        {
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-GB");
            }
            catch (Exception)
            {
            }
            this.InitializeComponent();
            try
            {
                // The table must contain the columns iden, cod, lib, etat, util, cre, mod and
                // creePar. If one is missing, the grid's column indexer returns null, and the
                // exception that follows is logged; the styling calls after it are then skipped.
                this.natureDataSet = this.natElemExoDao.getAllDataSet();
                this.bindingSource.DataSource = this.natureDataSet.Tables[0];
                this.dataGridView.DataSource = this.bindingSource;
                this.bindingNavigator.BindingSource = this.bindingSource;
                this.dataGridView.Columns["iden"].Visible = false;
                this.dataGridView.Columns["cod"].Visible = true;
                this.dataGridView.Columns["lib"].Visible = true;
                this.dataGridView.Columns["cod"].Width = 30;
                this.dataGridView.Columns["etat"].Visible = false;
                this.dataGridView.Columns["util"].Visible = false;
                this.dataGridView.Columns["cre"].Visible = false;
                this.dataGridView.Columns["mod"].Visible = false;
                this.dataGridView.Columns["creePar"].Visible = false;
                PersonnaliserDATAGRIDVIEW.personnaliser(this.dataGridView);
                // This width is set after the grid styling call, so it wins for lib even if that
                // call changes column widths.
                this.dataGridView.Columns["lib"].Width = 150;
                Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);
                PersonnaliserButtons.personnaliserToolStripButtonEnregistrer(this.saveItem);
                PersonnaliserBindingNavigator.personnaliser(this.bindingNavigator);
            }
            catch (Exception exception)
            {
                SYS_LOG_Modele.tracerException(exception);
            }
        }

        /// <summary>
        /// The BindingNavigator's own DeleteItem handling removes the current row. This handler
        /// only records the mode for the next save.
        /// </summary>
        private void deleteItem_Click(object sender, EventArgs e)
        {
            this.modeFormulaire = "Fen_NA";
        }

        private void enregistrer()
        {
            try
            {
                // Validate and EndEdit move a pending cell edit into the DataTable, so
                // updateDataSet sees it. Failures here are ignored.
                this.Validate();
                this.bindingSource.EndEdit();
            }
            catch (Exception)
            {
            }
            try
            {
                LoadingForm form = new LoadingForm();
                form.mod_formulaire = this.modeFormulaire;
                form.Show(this);
                form.startProcess();
                form.Close();
                // The whole dataset goes to the DAO, together with the row states that the edits
                // produced.
                this.natElemExoDao.updateDataSet(this.natureDataSet, this.modeFormulaire);
                // Reloading and rebinding show the stored values. If any step throws, the error is
                // logged and shown, and the mode and the old dataset stay as they were.
                this.natureDataSet = this.natElemExoDao.getAllDataSet();
                this.bindingSource.DataSource = this.natureDataSet.Tables[0];
                this.dataGridView.DataSource = this.bindingSource;
                this.bindingNavigator.BindingSource = this.bindingSource;
                this.modeFormulaire = "Fen_ND";
            }
            catch (Exception exception)
            {
                SYS_LOG_Modele.tracerException(exception);
                MessageBox.Show(this, exception.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        private void saveItem_Click(object sender, EventArgs e)
        {
            this.enregistrer();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(NatElemExoForm));
            this.bindingNavigator = new BindingNavigator(this.components);
            this.addNewItem = new ToolStripButton();
            this.countItem = new ToolStripLabel();
            this.deleteItem = new ToolStripButton();
            this.moveFirstItem = new ToolStripButton();
            this.movePreviousItem = new ToolStripButton();
            this.separator = new ToolStripSeparator();
            this.positionItem = new ToolStripTextBox();
            this.separator1 = new ToolStripSeparator();
            this.moveNextItem = new ToolStripButton();
            this.moveLastItem = new ToolStripButton();
            this.separator2 = new ToolStripSeparator();
            this.separator3 = new ToolStripSeparator();
            this.saveItem = new ToolStripButton();
            this.bindingSource = new BindingSource(this.components);
            this.dataGridView = new DataGridView();
            ((ISupportInitialize) this.bindingNavigator).BeginInit();
            this.bindingNavigator.SuspendLayout();
            ((ISupportInitialize) this.bindingSource).BeginInit();
            ((ISupportInitialize) this.dataGridView).BeginInit();
            base.SuspendLayout();
            this.bindingNavigator.AddNewItem = this.addNewItem;
            this.bindingNavigator.CountItem = this.countItem;
            this.bindingNavigator.DeleteItem = this.deleteItem;
            this.bindingNavigator.Items.AddRange(new ToolStripItem[] { this.moveFirstItem, this.movePreviousItem, this.separator, this.positionItem, this.countItem, this.separator1, this.moveNextItem, this.moveLastItem, this.separator2, this.addNewItem, this.deleteItem, this.separator3, this.saveItem });
            this.bindingNavigator.Location = new Point(0, 0);
            this.bindingNavigator.MoveFirstItem = this.moveFirstItem;
            this.bindingNavigator.MoveLastItem = this.moveLastItem;
            this.bindingNavigator.MoveNextItem = this.moveNextItem;
            this.bindingNavigator.MovePreviousItem = this.movePreviousItem;
            this.bindingNavigator.Name = "bindingNavigator1";
            this.bindingNavigator.PositionItem = this.positionItem;
            this.bindingNavigator.Size = new Size(0x1e3, 0x19);
            this.bindingNavigator.TabIndex = 0;
            this.bindingNavigator.Text = "f_bdntXE2";
            this.addNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.addNewItem.Image = (Image) manager.GetObject("$this.Tb");
            this.addNewItem.Name = "bindingNavigatorAddNewItem";
            this.addNewItem.RightToLeftAutoMirrorImage = true;
            this.addNewItem.Size = new Size(0x17, 20);
            this.addNewItem.Text = "Ajouter un nouveau";
            this.countItem.Name = "bindingNavigatorCountItem";
            this.countItem.Size = new Size(0x23, 20);
            this.countItem.Text = "de {0}";
            this.countItem.ToolTipText = "Nombre total d' éléments";
            this.deleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.deleteItem.Image = (Image) manager.GetObject("$this.Vd");
            this.deleteItem.Name = "cmd_suppr";
            this.deleteItem.RightToLeftAutoMirrorImage = true;
            this.deleteItem.Size = new Size(0x17, 20);
            this.deleteItem.Text = "Supprimer";
            this.deleteItem.Click += new EventHandler(this.deleteItem_Click);
            this.moveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.moveFirstItem.Image = (Image) manager.GetObject("$this.Yd");
            this.moveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            this.moveFirstItem.RightToLeftAutoMirrorImage = true;
            this.moveFirstItem.Size = new Size(0x17, 20);
            this.moveFirstItem.Text = "Déplacer en premier";
            this.movePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.movePreviousItem.Image = (Image) manager.GetObject("$this.dt");
            this.movePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            this.movePreviousItem.RightToLeftAutoMirrorImage = true;
            this.movePreviousItem.Size = new Size(0x17, 20);
            this.movePreviousItem.Text = "Déplacer précédent";
            this.separator.Name = "bindingNavigatorSeparator";
            this.separator.Size = new Size(6, 0x19);
            this.positionItem.AccessibleName = "Position";
            this.positionItem.AutoSize = false;
            this.positionItem.Name = "bindingNavigatorPositionItem";
            this.positionItem.Size = new Size(0x29, 0x15);
            this.positionItem.Text = "0";
            this.positionItem.ToolTipText = "Position actuelle";
            this.separator1.Name = "bindingNavigatorSeparator1";
            this.separator1.Size = new Size(6, 0x19);
            this.moveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.moveNextItem.Image = (Image) manager.GetObject("$this.at");
            this.moveNextItem.Name = "bindingNavigatorMoveNextItem";
            this.moveNextItem.RightToLeftAutoMirrorImage = true;
            this.moveNextItem.Size = new Size(0x17, 20);
            this.moveNextItem.Text = "Déplacer à la suivante";
            this.moveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.moveLastItem.Image = (Image) manager.GetObject("$this.ct");
            this.moveLastItem.Name = "bindingNavigatorMoveLastItem";
            this.moveLastItem.RightToLeftAutoMirrorImage = true;
            this.moveLastItem.Size = new Size(0x17, 20);
            this.moveLastItem.Text = "Déplace à la dernière";
            this.separator2.Name = "bindingNavigatorSeparator2";
            this.separator2.Size = new Size(6, 0x19);
            this.separator3.Name = "bindingNavigatorSeparator3";
            this.separator3.Size = new Size(6, 0x19);
            this.saveItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.saveItem.Image = ImageResources.GetImage161();
            this.saveItem.Name = "bindingNavigatorSaveItem";
            this.saveItem.RightToLeftAutoMirrorImage = true;
            this.saveItem.Size = new Size(0x17, 20);
            this.saveItem.Text = "Save Data";
            this.saveItem.Click += new EventHandler(this.saveItem_Click);
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Location = new Point(0, 0x19);
            this.dataGridView.Name = "dataGridView1";
            this.dataGridView.Size = new Size(0x1e3, 0xaf);
            this.dataGridView.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1e3, 0xc4);
            base.Controls.Add(this.dataGridView);
            base.Controls.Add(this.bindingNavigator);
            base.MaximizeBox = false;
            base.Name = "NatureElementForm";
            this.Text = "Nature d'exonération";
            ((ISupportInitialize) this.bindingNavigator).EndInit();
            this.bindingNavigator.ResumeLayout(false);
            this.bindingNavigator.PerformLayout();
            ((ISupportInitialize) this.bindingSource).EndInit();
            ((ISupportInitialize) this.dataGridView).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
