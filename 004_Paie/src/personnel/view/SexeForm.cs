/*
 * Loads a data set from SexeDAO, binds its first table to a grid and a navigator toolbar, and
 * writes edits back when the save button is clicked. One BindingSource feeds both the grid and the
 * navigator, so the current row, row count and add/delete act on the same list. The string in
 * changes is shared state. It starts with one constant, the delete handler switches it to another,
 * save passes it to LoadingForm and updateDataSet, and then resets it to a third. A save must
 * commit pending edits before the update, then reload and rebind so the grid shows what was
 * stored.
 */
using Paie.personnalisation;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Paie.personnel.view {
    public class SexeForm : Form {
        private System.Windows.Forms.BindingSource bindingSource1;
        // Container for components.
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// DAO shared by the constructor (initial load) and save (update and reload).
        /// </summary>
        private System.Tools.dao.SexeDAO objetDAO = new System.Tools.dao.SexeDAO();

        // Prepare the message text.
        string changes = UiConstants.jwc;
        private System.Windows.Forms.BindingNavigator bindingNavigator1;
        private System.Windows.Forms.ToolStripButton btnAdd;
        private System.Windows.Forms.ToolStripLabel toolStripCountItem;
        private System.Windows.Forms.ToolStripButton btnDelete;
        private System.Windows.Forms.ToolStripButton btnFirst;
        private System.Windows.Forms.ToolStripButton btnPrevious;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btnNext;
        private System.Windows.Forms.ToolStripButton btnLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton btnEnregistrer;

        /// <summary>
        /// components owns bindingSource1 and bindingNavigator1, since both are created with it as
        /// their container, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The navigator's AddNewItem, DeleteItem, Move*Item and PositionItem assignments let
        /// BindingNavigator handle those buttons itself. Only btnDelete and btnEnregistrer get
        /// extra Click handlers. btnDelete's handler only relabels changes; the row removal is done
        /// by the navigator.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SexeForm));
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.bindingNavigator1 = new System.Windows.Forms.BindingNavigator(this.components);
            this.btnAdd = new System.Windows.Forms.ToolStripButton();
            this.toolStripCountItem = new System.Windows.Forms.ToolStripLabel();
            this.btnDelete = new System.Windows.Forms.ToolStripButton();
            this.btnFirst = new System.Windows.Forms.ToolStripButton();
            this.btnPrevious = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btnNext = new System.Windows.Forms.ToolStripButton();
            this.btnLast = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btnEnregistrer = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingNavigator1
            // 
            this.bindingNavigator1.AddNewItem = this.btnAdd;
            this.bindingNavigator1.CountItem = this.toolStripCountItem;
            this.bindingNavigator1.DeleteItem = this.btnDelete;
            this.bindingNavigator1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnFirst,
            this.btnPrevious,
            this.toolStripSeparator1,
            this.toolStripTextBox1,
            this.toolStripCountItem,
            this.toolStripSeparator2,
            this.btnNext,
            this.btnLast,
            this.toolStripSeparator3,
            this.btnAdd,
            this.btnDelete,
            this.toolStripSeparator5,
            this.btnEnregistrer});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator1.MoveFirstItem = this.btnFirst;
            this.bindingNavigator1.MoveLastItem = this.btnLast;
            this.bindingNavigator1.MoveNextItem = this.btnNext;
            this.bindingNavigator1.MovePreviousItem = this.btnPrevious;
            this.bindingNavigator1.Name = UiConstants.ZN1;
            this.bindingNavigator1.PositionItem = this.toolStripTextBox1;
            this.bindingNavigator1.Size = new System.Drawing.Size(UiConstants.jvo, (int)UiConstants.jvp);
            this.bindingNavigator1.TabIndex = 0;
            this.bindingNavigator1.Text = UiConstants.jvq;
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.jvr)));
            this.btnAdd.Name = UiConstants.jvs;
            this.btnAdd.RightToLeftAutoMirrorImage = true;
            this.btnAdd.Size = new System.Drawing.Size((int)UiConstants.jvt, (int)UiConstants.jvu);
            this.btnAdd.Text = UiConstants.jvv;
            // 
            // toolStripCountItem
            // 
            this.toolStripCountItem.Name = UiConstants.jvw;
            this.toolStripCountItem.Size = new System.Drawing.Size((int)UiConstants.jvx, (int)UiConstants.aO1);
            this.toolStripCountItem.Text = UiConstants.bO1;
            this.toolStripCountItem.ToolTipText = UiConstants.cO1;
            // 
            // btnDelete
            // 
            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.dO1)));
            this.btnDelete.Name = UiConstants.eO1;
            this.btnDelete.RightToLeftAutoMirrorImage = true;
            this.btnDelete.Size = new System.Drawing.Size((int)UiConstants.fO1, (int)UiConstants.gO1);
            this.btnDelete.Text = UiConstants.hO1;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFirst.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.iO1)));
            this.btnFirst.Name = UiConstants.jO1;
            this.btnFirst.RightToLeftAutoMirrorImage = true;
            this.btnFirst.Size = new System.Drawing.Size((int)UiConstants.kO1, (int)UiConstants.lO1);
            this.btnFirst.Text = UiConstants.mO1;
            // 
            // btnPrevious
            // 
            this.btnPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrevious.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.nO1)));
            this.btnPrevious.Name = UiConstants.oO1;
            this.btnPrevious.RightToLeftAutoMirrorImage = true;
            this.btnPrevious.Size = new System.Drawing.Size((int)UiConstants.pO1, (int)UiConstants.qO1);
            this.btnPrevious.Text = UiConstants.rO1;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = UiConstants.sO1;
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, (int)UiConstants.tO1);
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.AccessibleName = UiConstants.uO1;
            this.toolStripTextBox1.AutoSize = false;
            this.toolStripTextBox1.Name = UiConstants.vO1;
            this.toolStripTextBox1.Size = new System.Drawing.Size((int)UiConstants.wO1, (int)UiConstants.xO1);
            this.toolStripTextBox1.Text = UiConstants.yO1;
            this.toolStripTextBox1.ToolTipText = UiConstants.zO1;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = UiConstants.AO1;
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, (int)UiConstants.BO1);
            // 
            // btnNext
            // 
            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.CO1)));
            this.btnNext.Name = UiConstants.DO1;
            this.btnNext.RightToLeftAutoMirrorImage = true;
            this.btnNext.Size = new System.Drawing.Size((int)UiConstants.EO1, (int)UiConstants.FO1);
            this.btnNext.Text = UiConstants.GO1;

            // 
            // btnLast
            // 
            this.btnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLast.Image = ((System.Drawing.Image)(resources.GetObject(UiConstants.HO1)));
            this.btnLast.Name = UiConstants.IO1;
            this.btnLast.RightToLeftAutoMirrorImage = true;
            this.btnLast.Size = new System.Drawing.Size((int)UiConstants.JO1, (int)UiConstants.KO1);
            this.btnLast.Text = UiConstants.LO1;

            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = UiConstants.MO1;
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, (int)UiConstants.NO1);

            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = UiConstants.OO1;
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, (int)UiConstants.PO1);
            // 
            // btnEnregistrer
            // 
            this.btnEnregistrer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnEnregistrer.Image = (global::Paie.Properties.ImageResources.GetImage161());
            this.btnEnregistrer.Name = UiConstants.QO1;
            this.btnEnregistrer.RightToLeftAutoMirrorImage = true;
            this.btnEnregistrer.Size = new System.Drawing.Size((int)UiConstants.RO1, (int)UiConstants.SO1);
            this.btnEnregistrer.Text = UiConstants.TO1;
            this.btnEnregistrer.Click += new System.EventHandler(this.btnEnregistrer_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, (int)UiConstants.UO1);
            this.dataGridView1.Name = UiConstants.VO1;
            this.dataGridView1.Size = new System.Drawing.Size(UiConstants.WO1, UiConstants.XO1);
            this.dataGridView1.TabIndex = 1;
            // 
            // SexeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF((float)UiConstants.YO1, (float)UiConstants.ZO1);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(UiConstants.jvy, UiConstants.jvz);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bindingNavigator1);
            this.MaximizeBox = false;
            this.Name = UiConstants.jwa;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = UiConstants.jwb;
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Create the form.
        public SexeForm() {
            // A culture name that cannot be resolved is ignored, and the thread keeps its existing
            // culture.
            try {
                System.Threading.Thread.CurrentThread.CurrentCulture =
                System.Globalization.CultureInfo.GetCultureInfo(UiConstants.jwd);
            } catch (Exception) { }

            // Initialise components.
            InitializeComponent();
            //affecter les donnees
            try {
                // Everything in this try shares one catch. If the load or any column lookup
                // throws, the exception is logged, the later steps in the block are skipped, and
                // the form still opens.
                t_datasetsexe = objetDAO.getAllDataSet();
                //affecter les donnees
                bindingSource1.DataSource = t_datasetsexe.Tables[0];
                // Grid and navigator use the same BindingSource, so moving in either updates the
                // other.
                dataGridView1.DataSource = bindingSource1;
                bindingNavigator1.BindingSource = bindingSource1;
                //masquer les colonnes
                dataGridView1.Columns[UiConstants.jwe].Visible = false;
                // Columns are looked up by name. A name missing from the loaded table makes this
                // chain throw, and the catch below handles it.
                dataGridView1.Columns[UiConstants.jwf].Visible = true;
                dataGridView1.Columns[UiConstants.jwg].Visible = true;
                dataGridView1.Columns[UiConstants.jwh].Visible = false;
                dataGridView1.Columns[UiConstants.aP1].Visible = false;
                dataGridView1.Columns[UiConstants.bP1].Visible = false;
                dataGridView1.Columns[UiConstants.cP1].Visible = false;
                dataGridView1.Columns[UiConstants.dP1].Visible = false;
                PersonnaliserDATAGRIDVIEW.personnaliser(dataGridView1);
                // Widths are applied after the shared grid styling call.
                dataGridView1.Columns[UiConstants.eP1].Width = UiConstants.fP1;
                dataGridView1.Columns[UiConstants.gP1].Width = (int)UiConstants.hP1;
            } catch (System.Exception w) { Paie.Outils.SYS_LOG_Modele.tracerException(w); }
            // These styling calls are outside the try, so they run even when loading failed.
            Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);
            PersonnaliserButtons.personnaliserToolStripButtonEnregistrer(btnEnregistrer);
            PersonnaliserBindingNavigator.personnaliser(bindingNavigator1);
        }
        /// <summary>
        /// The data set currently bound to bindingSource1; save replaces it with a fresh copy.
        /// </summary>
        private DataSet t_datasetsexe;

        /// <summary>
        /// Validate and EndEdit push the cell being edited into the DataTable so updateDataSet sees
        /// it. Failures at this step are swallowed. LoadingForm is shown, run and closed before the
        /// update itself starts.
        /// </summary>
        private void save() {
            try {
                this.Validate();
                bindingSource1.EndEdit();
            } catch (Exception) { }
            LoadingForm l = new LoadingForm();
            l.mod_formulaire = changes;
            l.Show(this);
            l.startProcess();
            l.Close();
            // Nothing in save catches exceptions from here on, so a failing update or reload
            // propagates out of the click handler.
            objetDAO.updateDataSet(t_datasetsexe, changes);
            t_datasetsexe = objetDAO.getAllDataSet();
            // The form rebinds to the reloaded table so rows show their stored values, for example
            // keys assigned on insert.
            bindingSource1.DataSource = t_datasetsexe.Tables[0];
            dataGridView1.DataSource = bindingSource1;
            bindingNavigator1.BindingSource = bindingSource1;
            // Reset after a completed save, so the next save uses this label unless delete is
            // clicked again.
            changes = UiConstants.iP1;
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
            base.OnFormClosing(e);
        }


        private void btnDelete_Click(object sender, EventArgs e) {
            // Runs alongside the navigator's own delete, tagging the next save with this label.
            changes = UiConstants.jP1;
        }

        private void btnSave_Click(object sender, EventArgs e) {
            save();
        }

        private void btnEnregistrer_Click(object sender, EventArgs e) {
            save();
        }
    }
}
