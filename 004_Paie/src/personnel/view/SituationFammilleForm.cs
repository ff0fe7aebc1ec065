/*
 * Shows personnel data from PersonnelDao in an editable grid with a navigator toolbar, and lets
 * the user save changes back. The constructor loads a DataSet and binds its first table through
 * one BindingSource to both the grid and the navigator. The save button calls Sauve, which commits
 * pending edits, writes the DataSet back, then reloads and rebinds it. The mode string is shared
 * state: it starts with one constant, the delete button switches it, and a successful save resets
 * it.
 */
using System;
using System.Windows.Forms;

using Paie.Outils;
using Paie.personnalisation;
using Paie.personnel.dao;

namespace Paie.personnel.view
{
	
	//------------------------------------------------------------------------------------------
	public class SituationFammilleForm:Form
	{
		private PersonnelDao personnelDao = new PersonnelDao();
		/// <summary>
		/// Passed to UpdateDataSet on each save. Modifier (the delete button) changes it, and a
		/// save that succeeds resets it.
		/// </summary>
		private String mode = global::UiConstants.tn;

		private System.Data.DataSet dataSet; 
		
		public SituationFammilleForm()
		{

			try
			{
				// The culture is set before the controls are built. If this fails it is ignored,
				// so the form still opens under the current culture.
				System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo(global::UiConstants.un);
			}
			catch (System.Exception)
			{
			}
			
			InitializeComponent();
			
			try
			{
				// Only the first table is bound. Columns are looked up by name, so a missing
				// column throws, and the styling calls after it are skipped.
				dataSet = (System.Data.DataSet) personnelDao.GetPersonnelDataSet();
				bindingSource.DataSource = dataSet.Tables[0];
				dataGridView.DataSource = bindingSource;
				bindingNavigator.BindingSource = bindingSource;

				dataGridView.Columns[global::UiConstants.vn].Visible = false;
				dataGridView.Columns[global::UiConstants.wn].Visible = true;
				dataGridView.Columns[global::UiConstants.xn].Visible = true;
				dataGridView.Columns[global::UiConstants.yn].Visible = false;
				dataGridView.Columns[global::UiConstants.zn].Visible = false;
				dataGridView.Columns[global::UiConstants.An].Visible = false;
				dataGridView.Columns[global::UiConstants.Bn].Visible = false;
				dataGridView.Columns[global::UiConstants.Cn].Visible = false;
				
				PersonnaliserDATAGRIDVIEW.personnaliser(dataGridView);
				
				dataGridView.Columns[global::UiConstants.Dn].Width = global::UiConstants.En;
				dataGridView.Columns[global::UiConstants.Fn].Width = (int) global::UiConstants.Gn;

				PersonnaliserButtons.personnaliserToolStripButtonEnregistrer(saveItem);
				
				Paie.Core.personnalisation.PersonnaliserForm.core_personnaliser(this);
				PersonnaliserBindingNavigator.personnaliser(bindingNavigator);
			}
			catch (System.Exception e)
			{
				SYS_LOG_Modele.tracerException(e);
			}
		}
		//------------------------------------------------------------------------------------------
		private  void  Sauve()
		{
			try
			{
				// Validate and EndEdit push an in-progress cell edit into its DataRow. Without
				// them that edit would miss the update. Any errors here are ignored.
				this.Validate();
				bindingSource.EndEdit();
			}
			catch (System.Exception)
			{
			}
			
			// The loading form is opened, run and closed before the update starts, so it is not
			// visible during the database write.
			LoadingForm l_LoadingForm = new LoadingForm();
			l_LoadingForm.mod_formulaire = mode;
			l_LoadingForm.Show(this);
			l_LoadingForm.startProcess();
			l_LoadingForm.Close();
			
			try
			{
				// Reloading and rebinding make the grid show the stored state. If the update or
				// reload throws, mode keeps its value and dataSet keeps the unsaved rows.
				personnelDao.UpdateDataSet(dataSet, mode);
				dataSet = (System.Data.DataSet) personnelDao.GetPersonnelDataSet();
				bindingSource.DataSource = dataSet.Tables[0];
				dataGridView.DataSource = bindingSource;
				bindingNavigator.BindingSource = bindingSource;
				mode = global::UiConstants.Hn;
			}
			catch (System.Exception e)
			{
				SYS_LOG_Modele.tracerException(e);
				MessageBox.Show(this, e.Message);
			}
		}
		
		protected override void  OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
		}

		/// <summary>
		/// Only changes mode. The row removal itself comes from the navigator's DeleteItem acting
		/// on the binding source.
		/// </summary>
		private void  Modifier(System.Object sender, System.EventArgs e)
		{
			mode = global::UiConstants.In;
		}

		/// <summary>
		/// Saves through Sauve, the same way as the save button.
		/// </summary>
		private void  Ajouter(System.Object eventSender, System.EventArgs eventArgs)
		{
			Sauve();
		}

		private void  form_AjouterSituationFamille(System.Object eventSender, System.EventArgs eventArgs)
		{
			Sauve();
		}
		
		
		//------------------------------------------------------------------------------------------
		#region Windows Form Designer generated code
		
		private System.ComponentModel.IContainer components = null;
		
		protected override void  Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		private System.Windows.Forms.BindingSource bindingSource;
		private System.Windows.Forms.DataGridView dataGridView;
		private System.Windows.Forms.BindingNavigator bindingNavigator;
		private System.Windows.Forms.ToolStripButton addNewItem;
		private System.Windows.Forms.ToolStripLabel countItem;
		private System.Windows.Forms.ToolStripButton deleteItem;
		private System.Windows.Forms.ToolStripButton moveFirstItem;
		private System.Windows.Forms.ToolStripButton movePreviousItem;
		private System.Windows.Forms.ToolStripSeparator separator;
		private System.Windows.Forms.ToolStripTextBox positionItem;
		private System.Windows.Forms.ToolStripSeparator separator1;
		private System.Windows.Forms.ToolStripButton moveNextItem;
		private System.Windows.Forms.ToolStripButton moveLastItem;
		private System.Windows.Forms.ToolStripSeparator separator2;
		private System.Windows.Forms.ToolStripSeparator separator3;
		private System.Windows.Forms.ToolStripButton saveItem;
		
		/// <summary>
		/// Builds the toolbar and grid. The delete button is wired to Modifier and the save button
		/// to form_AjouterSituationFamille. The data source is attached later, in the constructor.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void  InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SituationFammilleForm));
			this.bindingSource = new System.Windows.Forms.BindingSource(components);
			this.dataGridView = new System.Windows.Forms.DataGridView();
			this.bindingNavigator = new System.Windows.Forms.BindingNavigator(components);
			this.addNewItem = new System.Windows.Forms.ToolStripButton();
			this.countItem = new System.Windows.Forms.ToolStripLabel();
			this.deleteItem = new System.Windows.Forms.ToolStripButton();
			this.moveFirstItem = new System.Windows.Forms.ToolStripButton();
			this.movePreviousItem = new System.Windows.Forms.ToolStripButton();
			this.separator = new System.Windows.Forms.ToolStripSeparator();
			this.positionItem = new System.Windows.Forms.ToolStripTextBox();
			this.separator1 = new System.Windows.Forms.ToolStripSeparator();
			this.moveNextItem = new System.Windows.Forms.ToolStripButton();
			this.moveLastItem = new System.Windows.Forms.ToolStripButton();
			this.separator2 = new System.Windows.Forms.ToolStripSeparator();
			this.separator3 = new System.Windows.Forms.ToolStripSeparator();
			this.saveItem = new System.Windows.Forms.ToolStripButton();
			((System.ComponentModel.ISupportInitialize) this.bindingSource).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.dataGridView).BeginInit();
			((System.ComponentModel.ISupportInitialize) this.bindingNavigator).BeginInit();
			this.bindingNavigator.SuspendLayout();
			this.SuspendLayout();
			//
			//DataGridView1
			//
			this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Location = new System.Drawing.Point(0, (int) global::UiConstants.Jn);
			this.dataGridView.Name = global::UiConstants.Kn;
			this.dataGridView.Size = new System.Drawing.Size(global::UiConstants.Ln, global::UiConstants.Mn);
			this.dataGridView.TabIndex = 0;
			//
			//BindingNavigator1
			//
			this.bindingNavigator.AddNewItem = this.addNewItem;
			this.bindingNavigator.CountItem = this.countItem;
			this.bindingNavigator.DeleteItem = this.deleteItem;
			this.bindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{this.moveFirstItem, this.movePreviousItem, this.separator, this.positionItem, this.countItem, this.separator1, this.moveNextItem, this.moveLastItem, this.separator2, this.addNewItem, this.deleteItem, this.separator3, this.saveItem});
			this.bindingNavigator.Location = new System.Drawing.Point(0, 0);
			this.bindingNavigator.MoveFirstItem = this.moveFirstItem;
			this.bindingNavigator.MoveLastItem = this.moveLastItem;
			this.bindingNavigator.MoveNextItem = this.moveNextItem;
			this.bindingNavigator.MovePreviousItem = this.movePreviousItem;
			this.bindingNavigator.Name = global::UiConstants.Sn;
			this.bindingNavigator.PositionItem = this.positionItem;
			this.bindingNavigator.Size = new System.Drawing.Size(global::UiConstants.Tn, (int) global::UiConstants.Un);
			this.bindingNavigator.TabIndex = 1;
			this.bindingNavigator.Text = global::UiConstants.Vn;
			//
			//BindingNavigatorAddNewItem
			//
			this.addNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.addNewItem.Image = (System.Drawing.Image) resources.GetObject(global::UiConstants.Wn);
			this.addNewItem.Name = global::UiConstants.Xn;
			this.addNewItem.RightToLeftAutoMirrorImage = true;
			this.addNewItem.Size = new System.Drawing.Size((int) global::UiConstants.Yn, (int) global::UiConstants.Zn);
			this.addNewItem.Text = global::UiConstants.inr;
			//
			//BindingNavigatorCountItem
			//
			this.countItem.Name = global::UiConstants.ins;
			this.countItem.Size = new System.Drawing.Size((int) global::UiConstants.inu, (int) global::UiConstants.inv);
			this.countItem.Text = global::UiConstants.inw;
			this.countItem.ToolTipText = global::UiConstants.inx;
			//
			//BindingNavigatorDeleteItem
			//
			this.deleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.deleteItem.Image = (System.Drawing.Image) resources.GetObject(global::UiConstants.iny);
			this.deleteItem.Name = global::UiConstants.inz;
			this.deleteItem.RightToLeftAutoMirrorImage = true;
			this.deleteItem.Size = new System.Drawing.Size((int) global::UiConstants.ioa, (int) global::UiConstants.iob);
			this.deleteItem.Text = global::UiConstants.ao;
			this.deleteItem.Click += new System.EventHandler(this.Modifier);
			//
			//BindingNavigatorMoveFirstItem
			//
			this.moveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moveFirstItem.Image = (System.Drawing.Image) resources.GetObject(global::UiConstants.bo);
			this.moveFirstItem.Name = global::UiConstants.co;
			this.moveFirstItem.RightToLeftAutoMirrorImage = true;
			this.moveFirstItem.Size = new System.Drawing.Size((int) global::UiConstants.@do, (int) global::UiConstants.eo);
			this.moveFirstItem.Text = global::UiConstants.fo;
			//
			//BindingNavigatorMovePreviousItem
			//
			this.movePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.movePreviousItem.Image = (System.Drawing.Image) resources.GetObject(global::UiConstants.go);
			this.movePreviousItem.Name = global::UiConstants.ho;
			this.movePreviousItem.RightToLeftAutoMirrorImage = true;
			this.movePreviousItem.Size = new System.Drawing.Size((int) global::UiConstants.io, (int) global::UiConstants.jo);
			this.movePreviousItem.Text = global::UiConstants.ko;
			//
			//BindingNavigatorSeparator
			//
			this.separator.Name = global::UiConstants.lo;
			this.separator.Size = new System.Drawing.Size(6, (int) global::UiConstants.mo);
			//
			//BindingNavigatorPositionItem
			//
			this.positionItem.AccessibleName = global::UiConstants.no;
			this.positionItem.AutoSize = false;
			this.positionItem.Name = global::UiConstants.oo;
			this.positionItem.Size = new System.Drawing.Size((int) global::UiConstants.po, (int) global::UiConstants.qo);
			this.positionItem.Text = global::UiConstants.ro;
			this.positionItem.ToolTipText = global::UiConstants.so;
			//
			//BindingNavigatorSeparator1
			//
			this.separator1.Name = global::UiConstants.to;
			this.separator1.Size = new System.Drawing.Size(6, (int) global::UiConstants.uo);
			//
			//BindingNavigatorMoveNextItem
			//
			this.moveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moveNextItem.Image = (System.Drawing.Image) resources.GetObject(global::UiConstants.vo);
			this.moveNextItem.Name = global::UiConstants.wo;
			this.moveNextItem.RightToLeftAutoMirrorImage = true;
			this.moveNextItem.Size = new System.Drawing.Size((int) global::UiConstants.xo, (int) global::UiConstants.yo);
			this.moveNextItem.Text = global::UiConstants.zo;
			//
			//BindingNavigatorMoveLastItem
			//
			this.moveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.moveLastItem.Image = (System.Drawing.Image) resources.GetObject(global::UiConstants.Ao);
			this.moveLastItem.Name = global::UiConstants.Bo;
			this.moveLastItem.RightToLeftAutoMirrorImage = true;
			this.moveLastItem.Size = new System.Drawing.Size((int) global::UiConstants.Co, (int) global::UiConstants.Do);
			this.moveLastItem.Text = global::UiConstants.Eo;
			//
			//BindingNavigatorSeparator2
			//
			this.separator2.Name = global::UiConstants.Fo;
			this.separator2.Size = new System.Drawing.Size(6, (int) global::UiConstants.Go);
			//
			//BindingNavigatorSeparator3
			//
			this.separator3.Name = global::UiConstants.Ho;
			this.separator3.Size = new System.Drawing.Size(6, (int) global::UiConstants.Io);
			//
			//BindingNavigatorSaveItem
			//
			this.saveItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveItem.Image = (System.Drawing.Image) Paie.Properties.ImageResources.GetImage161();
			this.saveItem.Name = global::UiConstants.Jo;
			this.saveItem.RightToLeftAutoMirrorImage = true;
			this.saveItem.Size = new System.Drawing.Size((int) global::UiConstants.Ko, (int) global::UiConstants.Lo);
			this.saveItem.Text = global::UiConstants.Mo;
			this.saveItem.Click += new System.EventHandler(this.form_AjouterSituationFamille);
			//
			//frmSituationFammille
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(global::UiConstants.No, global::UiConstants.Oo);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(global::UiConstants.Po, global::UiConstants.Qo);
			this.Controls.Add(this.bindingNavigator);
			this.Controls.Add(this.dataGridView);
			this.MaximizeBox = false;
			this.Name = global::UiConstants.Ro;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = global::UiConstants.So;
			((System.ComponentModel.ISupportInitialize) this.bindingSource).EndInit();
			((System.ComponentModel.ISupportInitialize) this.dataGridView).EndInit();
			((System.ComponentModel.ISupportInitialize) this.bindingNavigator).EndInit();
			this.bindingNavigator.ResumeLayout(false);
			this.bindingNavigator.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
