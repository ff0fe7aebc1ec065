/*
 * A grid editor that loads a DataSet from SocieteDataAccess and binds its first table through one
 * BindingSource to both the grid and the navigator. It then hides and relabels columns and applies
 * shared styling. The delete button only records a mode in mod_formulaire. The save button runs
 * valider, which commits pending edits, passes the DataSet and mode to SaveSocieteDataSet, reloads
 * and rebinds, resets the mode, then shows a LoadingForm. Exceptions from loading and saving are
 * logged through SYS_LOG_Modele.tracerException instead of reaching the caller.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Paie.Outils;
using System.Globalization;
using System.Threading;
using Paie.personnalisation;
using Paie.societe.dao;
using Paie.Properties;
namespace Paie.societe.view
{
    public class Rub_grp_soldeForm : Form
    {
        /// <summary>
        /// One data access object serves both the initial load and every save and reload.
        /// </summary>
        private SocieteDataAccess rub_grp_solde = new SocieteDataAccess();
        /// <summary>
        /// Mode handed to SaveSocieteDataSet: it starts as OD2, the delete button sets it to kpw,
        /// and a completed save resets it to kpv.
        /// </summary>
        String mod_formulaire = UiConstants.OD2;
        public Rub_grp_soldeForm()
        {

            try
            {
                // Sets the culture before the controls are built; if this fails, the form still
                // builds under the thread's existing culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo(UiConstants.PD2);
            }
            catch (Exception) { }
            InitializeComponent();
            try
            {
                // The grid edits this DataSet's first table directly, so this same instance is
                // what valider later saves.
                ListeCreds = rub_grp_solde.GetSocieteDataSet();
                rub_grp_soldeBindingSource.DataSource = ListeCreds.Tables[0];
                dataGridView1.DataSource = rub_grp_soldeBindingSource;
                rub_grp_soldeBindingNavigator.BindingSource = rub_grp_soldeBindingSource;
                // If a column index or name here does not exist in the table, the indexer throws,
                // the rest of this block is skipped, and the exception is only logged.
                dataGridView1.Columns[2].Width = UiConstants.QD2;
                dataGridView1.Columns[UiConstants.RD2].Visible = false;
                dataGridView1.Columns[UiConstants.SD2].Visible = false;
                dataGridView1.Columns[UiConstants.TD2].Visible = true;
                dataGridView1.Columns[UiConstants.UD2].Visible = true;
                dataGridView1.Columns[UiConstants.VD2].Visible = false;
                dataGridView1.Columns[UiConstants.WD2].Visible = false;
                dataGridView1.Columns[UiConstants.XD2].Visible = false;
                dataGridView1.Columns[UiConstants.YD2].Visible = false;
                dataGridView1.Columns[UiConstants.ZD2].Visible = false;
                dataGridView1.Columns[UiConstants.kpo].Visible = false;
                dataGridView1.Columns[UiConstants.kpp].HeaderText = UiConstants.kpq;
                dataGridView1.Columns[UiConstants.kpr].HeaderText = UiConstants.kps;
                dataGridView1.Columns[UiConstants.kpt].HeaderText = UiConstants.kpu;
                PersonnaliserDATAGRIDVIEW.personnaliser(dataGridView1);
                Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);
                PersonnaliserButtons.personnaliserToolStripButtonEnregistrer(toolStripButtonEnregistrer);
                PersonnaliserBindingNavigator.personnaliser(rub_grp_soldeBindingNavigator);



            }
            catch (Exception ex) { SYS_LOG_Modele.tracerException(ex); }


        }
        private IContainer components = null;
        /// <summary>
        /// Holds the user's pending edits and is replaced by a freshly loaded copy after each save.
        /// </summary>
        private DataSet ListeCreds;


        private void toolStripButtonSuppr_Click(object sender, EventArgs e)
        {
            // The navigator's DeleteItem already removes the current row from the binding source;
            // this handler only marks the mode, and nothing is stored until Enregistrer is
            // clicked.
            mod_formulaire = UiConstants.kpw;
        }
        private void toolStripButtonEnregistrer_Click(object sender, EventArgs e)
        {
            valider();
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }
        private void valider() {

            try
            {
                // Validate pushes a cell still being edited into its bound row, so the change is
                // in the DataSet before the save.
                this.Validate();
            }
            catch (Exception) { }
            try
            {
                rub_grp_solde.SaveSocieteDataSet(ListeCreds, mod_formulaire);
                // Reloading and rebinding makes the grid show what was actually stored rather than
                // the edited copy.
                ListeCreds = rub_grp_solde.GetSocieteDataSet();
                rub_grp_soldeBindingSource.DataSource = ListeCreds.Tables[0];
                dataGridView1.DataSource = rub_grp_soldeBindingSource;
                rub_grp_soldeBindingNavigator.BindingSource = rub_grp_soldeBindingSource;
                // Reached only if both the save and the reload succeed; otherwise the mode stays
                // kpw for the next attempt.
                mod_formulaire = UiConstants.kpv;
            }
            catch (Exception ex) { SYS_LOG_Modele.tracerException(ex); }
            
            // Runs whether or not the save succeeded, and receives whatever mode is current at
            // that point.
            LoadingForm loadingForm = new LoadingForm();
            loadingForm.mod_formulaire = mod_formulaire;
            loadingForm.Show(this);
            loadingForm.startProcess();
            loadingForm.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Rub_grp_soldeForm));
            this.rub_grp_soldeBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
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
            this.toolStripButtonEnregistrer = new System.Windows.Forms.ToolStripButton();
            this.rub_grp_soldeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.rub_grp_soldeBindingNavigator)).BeginInit();
            this.rub_grp_soldeBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rub_grp_soldeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // rub_grp_soldeBindingNavigator
            // 
            this.rub_grp_soldeBindingNavigator.AddNewItem = this.bindingNavigatorAddNewItem;
            this.rub_grp_soldeBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.rub_grp_soldeBindingNavigator.DeleteItem = this.bindingNavigatorDeleteItem;
            this.rub_grp_soldeBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.toolStripButtonEnregistrer});
            this.rub_grp_soldeBindingNavigator.Location = new System.Drawing.Point(0, 0);
            this.rub_grp_soldeBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.rub_grp_soldeBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.rub_grp_soldeBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.rub_grp_soldeBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.rub_grp_soldeBindingNavigator.Name = UiConstants.JC2;
            this.rub_grp_soldeBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.rub_grp_soldeBindingNavigator.Size = new System.Drawing.Size(UiConstants.KC2, (int)UiConstants.LC2);
            this.rub_grp_soldeBindingNavigator.TabIndex = 0;
            this.rub_grp_soldeBindingNavigator.Text = UiConstants.MC2;
            // 
            // bindingNavigatorAddNewItem
            // 
            this.bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorAddNewItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.NC2)));
            this.bindingNavigatorAddNewItem.Name = UiConstants.OC2;
            this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorAddNewItem.Size = new System.Drawing.Size((int)UiConstants.PC2, (int)UiConstants.QC2);
            this.bindingNavigatorAddNewItem.Text = UiConstants.RC2;
            // 
            // bindingNavigatorCountItem
            // 
            this.bindingNavigatorCountItem.Name = UiConstants.SC2;
            this.bindingNavigatorCountItem.Size = new System.Drawing.Size((int)UiConstants.TC2, (int)UiConstants.UC2);
            this.bindingNavigatorCountItem.Text = UiConstants.VC2;
            this.bindingNavigatorCountItem.ToolTipText = UiConstants.WC2;
            // 
            // bindingNavigatorDeleteItem
            // 
            this.bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.XC2)));
            this.bindingNavigatorDeleteItem.Name = UiConstants.YC2;
            this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorDeleteItem.Size = new System.Drawing.Size((int)UiConstants.ZC2, (int)UiConstants.kpe);
            this.bindingNavigatorDeleteItem.Text = UiConstants.kpf;
            this.bindingNavigatorDeleteItem.Click += new System.EventHandler(this.toolStripButtonSuppr_Click);
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveFirstItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.kpg)));
            this.bindingNavigatorMoveFirstItem.Name = UiConstants.kph;
            this.bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size((int)UiConstants.kpi, (int)UiConstants.kpj);
            this.bindingNavigatorMoveFirstItem.Text = UiConstants.kpk;
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMovePreviousItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.kpl)));
            this.bindingNavigatorMovePreviousItem.Name = UiConstants.kpm;
            this.bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size((int)UiConstants.kpn, (int)UiConstants.aD2);
            this.bindingNavigatorMovePreviousItem.Text = UiConstants.bD2;
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = UiConstants.cD2;
            this.bindingNavigatorSeparator.Size = new System.Drawing.Size(6, (int)UiConstants.dD2);
            // 
            // bindingNavigatorPositionItem
            // 
            this.bindingNavigatorPositionItem.AccessibleName = UiConstants.eD2;
            this.bindingNavigatorPositionItem.AutoSize = false;
            this.bindingNavigatorPositionItem.Name = UiConstants.fD2;
            this.bindingNavigatorPositionItem.Size = new System.Drawing.Size((int)UiConstants.gD2, (int)UiConstants.hD2);
            this.bindingNavigatorPositionItem.Text = UiConstants.iD2;
            this.bindingNavigatorPositionItem.ToolTipText = UiConstants.jD2;
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = UiConstants.kD2;
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, (int)UiConstants.lD2);
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveNextItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.mD2)));
            this.bindingNavigatorMoveNextItem.Name = UiConstants.nD2;
            this.bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveNextItem.Size = new System.Drawing.Size((int)UiConstants.oD2, (int)UiConstants.pD2);
            this.bindingNavigatorMoveNextItem.Text = UiConstants.qD2;
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bindingNavigatorMoveLastItem.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.rD2)));
            this.bindingNavigatorMoveLastItem.Name = UiConstants.sD2;
            this.bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
            this.bindingNavigatorMoveLastItem.Size = new System.Drawing.Size((int)UiConstants.tD2, (int)UiConstants.uD2);
            this.bindingNavigatorMoveLastItem.Text = UiConstants.vD2;
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = UiConstants.wD2;
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, (int)UiConstants.xD2);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = UiConstants.yD2;
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, (int)UiConstants.zD2);
            // 
            // toolStripButtonEnregistrer
            // 
            this.toolStripButtonEnregistrer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonEnregistrer.Image = ImageResources.GetImage161();
            this.toolStripButtonEnregistrer.Name = UiConstants.AD2;
            this.toolStripButtonEnregistrer.RightToLeftAutoMirrorImage = true;
            this.toolStripButtonEnregistrer.Size = new System.Drawing.Size((int)UiConstants.BD2, (int)UiConstants.CD2);
            this.toolStripButtonEnregistrer.Text = UiConstants.DD2;
            this.toolStripButtonEnregistrer.Click += new System.EventHandler(this.toolStripButtonEnregistrer_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, (int)UiConstants.ED2);
            this.dataGridView1.Name = UiConstants.FD2;
            this.dataGridView1.Size = new System.Drawing.Size(UiConstants.GD2, UiConstants.HD2);
            this.dataGridView1.TabIndex = 1;
            // 
            // Rub_grp_soldeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(UiConstants.ID2, UiConstants.JD2);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(UiConstants.KD2, UiConstants.LD2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.rub_grp_soldeBindingNavigator);
            this.MaximizeBox = false;
            this.Name = UiConstants.MD2;
            this.Text = UiConstants.ND2;
            ((System.ComponentModel.ISupportInitialize)(this.rub_grp_soldeBindingNavigator)).EndInit();
            this.rub_grp_soldeBindingNavigator.ResumeLayout(false);
            this.rub_grp_soldeBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rub_grp_soldeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingNavigator rub_grp_soldeBindingNavigator;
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
        private System.Windows.Forms.BindingSource rub_grp_soldeBindingSource;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonEnregistrer;
    }

}
