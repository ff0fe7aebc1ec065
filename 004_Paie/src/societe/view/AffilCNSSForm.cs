/*
 * Edits the affiliation data set from AffilCNSSDAO in a grid and navigator that share one
 * BindingSource, following the same load, edit and save cycle as the other list forms. Loading,
 * column setup and all styling sit in one try. A load failure is logged and also leaves the form
 * unstyled. saveChanges shows LoadingForm first, then commits edits, updates, reloads and rebinds.
 * The changes label is reset only when all of that succeeds; otherwise the error is logged and
 * shown to the user. The save button is wired to toolStripButton1_Click.
 */
using Paie.personnalisation;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Paie.societe.view {
    public class AffilCNSSForm : Form {

        // Create the form.
        public AffilCNSSForm() {
            // An unresolvable culture name is ignored.
            try {
                System.Threading.Thread.CurrentThread.CurrentCulture =
                System.Globalization.CultureInfo.GetCultureInfo(UiConstants.CM1);
            } catch (Exception) { }
            // Initialise components.
            InitializeComponent();

            try {
                affilDataSet = affilCNSSDAO.getAllDataSet();
                bindingSource1.DataSource = affilDataSet.Tables[0];
                dataGridView1.DataSource = bindingSource1;

                // The navigator shares the grid's BindingSource, so position, count and add/delete
                // stay in step.
                bindingNavigator1.BindingSource = bindingSource1;

                // Columns are looked up by name. A missing name throws, and the rest of the block,
                // styling included, is skipped.
                dataGridView1.Columns[UiConstants.DM1].Visible = false;
                dataGridView1.Columns[UiConstants.EM1].Visible = true;
                dataGridView1.Columns[UiConstants.FM1].Visible = true;
                dataGridView1.Columns[UiConstants.GM1].Width = UiConstants.HM1;

                PersonnaliserDATAGRIDVIEW.personnaliser(dataGridView1);
                Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);
                PersonnaliserButtons.personnaliserToolStripButtonEnregistrer(btnSave);
                PersonnaliserBindingNavigator.personnaliser(bindingNavigator1);
            } catch (System.Exception f) { Paie.Outils.SYS_LOG_Modele.tracerException(f); }
        }

        /// <summary>
        /// DAO shared by the constructor load and saveChanges.
        /// </summary>
        private System.Tools.dao.AffilCNSSDAO affilCNSSDAO = new System.Tools.dao.AffilCNSSDAO();
        // Prepare the message text.
        private string changes = UiConstants.BM1;

        /// <summary>
        /// LoadingForm is opened, run and closed before any data work. Then the grid's and
        /// BindingSource's pending edits are committed so updateDataSet receives them.
        /// </summary>
        void saveChanges() {
            LoadingForm l = new LoadingForm();
            l.Show(this);
            l.startProcess();
            l.Close();
            try {
                dataGridView1.EndEdit();
                bindingSource1.EndEdit();
                // If the update throws, the reload and rebind below are skipped, the old data set
                // stays bound, and changes keeps its label.
                affilCNSSDAO.updateDataSet(affilDataSet, changes);
                affilDataSet = affilCNSSDAO.getAllDataSet();
                bindingSource1.DataSource = affilDataSet.Tables[0];
                dataGridView1.DataSource = bindingSource1;
                bindingNavigator1.BindingSource = bindingSource1;
                changes = UiConstants.IM1;
            } catch (System.Exception f) {
                Paie.Outils.SYS_LOG_Modele.tracerException(f);
                // The message box is owned by this form and titled with its caption.
                MessageBox.Show(this, f.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e) {
            base.OnFormClosing(e);
        }

        private void btnDelete_Click(object sender, EventArgs e) {
            // Marks the next save with the delete label. The navigator removes the row itself.
            changes = UiConstants.JM1;
        }

        private void btnSave_Click(object sender, EventArgs e) {
            saveChanges();
        }

        /// <summary>
        /// The handler actually attached to btnSave in InitializeComponent.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e) {
            saveChanges();
        }

        // Release resources.
        protected override void Dispose(bool disposing) {
            // components owns bindingNavigator1 and bindingSource1, so disposing it releases them.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AffilCNSSForm));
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
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).BeginInit();
            this.bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.bindingNavigator1.AddNewItem = this.btnAdd;
            this.bindingNavigator1.CountItem = this.toolStripCountItem;
            this.bindingNavigator1.DeleteItem = this.btnDelete;
            this.bindingNavigator1.Items.AddRange(new ToolStripItem[] {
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
            this.toolStripSeparator4,
            this.btnSave});
            this.bindingNavigator1.Location = new System.Drawing.Point(0, 0);
            this.bindingNavigator1.MoveFirstItem = this.btnFirst;
            this.bindingNavigator1.MoveLastItem = this.btnLast;
            this.bindingNavigator1.MoveNextItem = this.btnNext;
            this.bindingNavigator1.MovePreviousItem = this.btnPrevious;
            this.bindingNavigator1.Name = UiConstants.PM1;
            this.bindingNavigator1.PositionItem = this.toolStripTextBox1;
            this.bindingNavigator1.Size = new System.Drawing.Size(UiConstants.QM1, (int)UiConstants.RM1);
            this.bindingNavigator1.TabIndex = 0;
            this.bindingNavigator1.Text = UiConstants.SM1;

            this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAdd.Image = (System.Drawing.Image)(resources.GetObject(UiConstants.TM1));
            this.btnAdd.Name = UiConstants.UM1;
            this.btnAdd.RightToLeftAutoMirrorImage = true;
            this.btnAdd.Size = new System.Drawing.Size((int)UiConstants.VM1, (int)UiConstants.WM1);
            this.btnAdd.Text = UiConstants.XM1;

            this.toolStripCountItem.Name = UiConstants.YM1;
            this.toolStripCountItem.Size = new System.Drawing.Size((int)UiConstants.ZM1, (int)UiConstants.jve);
            this.toolStripCountItem.Text = UiConstants.jvf;
            this.toolStripCountItem.ToolTipText = UiConstants.jvg;

            this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDelete.Image = (System.Drawing.Image)(resources.GetObject(UiConstants.jvh));
            this.btnDelete.Name = UiConstants.jvi;
            this.btnDelete.RightToLeftAutoMirrorImage = true;
            this.btnDelete.Size = new System.Drawing.Size((int)UiConstants.jvj, (int)UiConstants.jvk);
            this.btnDelete.Text = UiConstants.jvl;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);

            this.btnFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFirst.Image = (System.Drawing.Image)(resources.GetObject(UiConstants.jvm));
            this.btnFirst.Name = UiConstants.jvn;
            this.btnFirst.RightToLeftAutoMirrorImage = true;
            this.btnFirst.Size = new System.Drawing.Size((int)UiConstants.aN1, (int)UiConstants.bN1);
            this.btnFirst.Text = UiConstants.cN1;

            this.btnPrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrevious.Image = (System.Drawing.Image)(resources.GetObject(UiConstants.dN1));
            this.btnPrevious.Name = UiConstants.eN1;
            this.btnPrevious.RightToLeftAutoMirrorImage = true;
            this.btnPrevious.Size = new System.Drawing.Size((int)UiConstants.fN1, (int)UiConstants.gN1);
            this.btnPrevious.Text = UiConstants.hN1;

            this.toolStripSeparator1.Name = UiConstants.iN1;
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, (int)UiConstants.jN1);

            this.toolStripTextBox1.AccessibleName = UiConstants.kN1;
            this.toolStripTextBox1.AutoSize = false;
            this.toolStripTextBox1.Name = UiConstants.lN1;
            this.toolStripTextBox1.Size = new System.Drawing.Size((int)UiConstants.mN1, (int)UiConstants.nN1);
            this.toolStripTextBox1.Text = UiConstants.oN1;
            this.toolStripTextBox1.ToolTipText = UiConstants.pN1;

            this.toolStripSeparator2.Name = UiConstants.qN1;
            toolStripSeparator2.Size = new System.Drawing.Size(6, (int)UiConstants.rN1);

            this.btnNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNext.Image = (System.Drawing.Image)(resources.GetObject(UiConstants.sN1));
            this.btnNext.Name = UiConstants.tN1;
            this.btnNext.RightToLeftAutoMirrorImage = true;
            this.btnNext.Size = new System.Drawing.Size((int)UiConstants.uN1, (int)UiConstants.vN1);
            this.btnNext.Text = UiConstants.wN1;

            this.btnLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnLast.Image = (System.Drawing.Image)(resources.GetObject(UiConstants.xN1));
            this.btnLast.Name = UiConstants.yN1;
            this.btnLast.RightToLeftAutoMirrorImage = true;
            this.btnLast.Size = new System.Drawing.Size((int)UiConstants.zN1, (int)UiConstants.AN1);
            this.btnLast.Text = UiConstants.BN1;

            this.toolStripSeparator3.Name = UiConstants.CN1;
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, (int)UiConstants.DN1);

            this.toolStripSeparator4.Name = UiConstants.EN1;
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, (int)UiConstants.FN1);

            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = (System.Drawing.Image)Paie.Properties.ImageResources.GetImage161();
            this.btnSave.Name = UiConstants.GN1;
            this.btnSave.RightToLeftAutoMirrorImage = true;
            this.btnSave.Size = new System.Drawing.Size((int)UiConstants.HN1, (int)UiConstants.IN1);
            this.btnSave.Text = UiConstants.JN1;
            this.btnSave.Click += new System.EventHandler(this.toolStripButton1_Click);

            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(0, (int)UiConstants.KN1);
            this.dataGridView1.Name = UiConstants.LN1;
            this.dataGridView1.Size = new System.Drawing.Size(UiConstants.MN1, UiConstants.NN1);
            this.dataGridView1.TabIndex = 1;

            this.AutoScaleDimensions = new System.Drawing.SizeF((float)UiConstants.ON1, (float)UiConstants.PN1);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(UiConstants.QN1, UiConstants.RN1);

            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.bindingNavigator1);
            this.MaximizeBox = false;
            this.Name = UiConstants.SN1;
            this.Text = UiConstants.TN1;
            ((System.ComponentModel.ISupportInitialize)(this.bindingNavigator1)).EndInit();
            this.bindingNavigator1.ResumeLayout(false);
            this.bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Data set currently bound; replaced by a fresh load after each successful save.
        /// </summary>
        private DataSet affilDataSet;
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
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.DataGridView dataGridView1;
        // Container for components.
        private System.ComponentModel.IContainer components = null;
        private ToolStripButton btnSave;
    }
}
