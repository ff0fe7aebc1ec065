/*
 * Builds a form with a group box holding a record-navigation toolbar, plus two buttons, over a
 * stretched background image; the constructor builds every control through InitializeComponent,
 * and Dispose releases the shared component container.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Paie.personnalisation
{
    public class PersonaliserForm_Form : System.Windows.Forms.Form
    {
    
    		#region Methods: private
    private System.Windows.Forms.GroupBox groupBox1;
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
    /// <summary>
    /// Public, unlike the other controls, so code outside the form can reach the navigator.
    /// </summary>
    public System.Windows.Forms.BindingNavigator bindingNavigator1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    
/// <summary>
/// The navigator is created with components, so disposing the container also releases it.
/// </summary>
protected override void Dispose(bool disposing)
{
  if (disposing && components != null)
    components.Dispose();
  base.Dispose(disposing);
}

/// <summary>
/// Layout stays suspended while properties are set and is resumed only at the end, avoiding
/// repeated relayouts.
/// </summary>
private void InitializeComponent()
{
  components = new System.ComponentModel.Container();
  System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (PersonaliserForm_Form));
  groupBox1 = new System.Windows.Forms.GroupBox();
  bindingNavigator1 = new System.Windows.Forms.BindingNavigator(components);
  bindingNavigatorAddNewItem = new System.Windows.Forms.ToolStripButton();
  bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
  bindingNavigatorDeleteItem = new System.Windows.Forms.ToolStripButton();
  bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
  bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
  bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
  bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
  bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
  bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
  bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
  bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
  button1 = new System.Windows.Forms.Button();
  button2 = new System.Windows.Forms.Button();
  groupBox1.SuspendLayout();
((System.ComponentModel.ISupportInitialize) (bindingNavigator1)).BeginInit();
  bindingNavigator1.SuspendLayout();
  SuspendLayout();
  groupBox1.Controls.Add((System.Windows.Forms.Control) bindingNavigator1);
  groupBox1.Location = new System.Drawing.Point(UiConstants.nrm, UiConstants.nrn);
  groupBox1.Name = UiConstants.nro;
  groupBox1.Size = new System.Drawing.Size(UiConstants.nrp, UiConstants.nrq);
  groupBox1.TabIndex = 0;
  groupBox1.TabStop = false;
  groupBox1.Text = UiConstants.nrr;
  bindingNavigator1.AddNewItem = (System.Windows.Forms.ToolStripItem) bindingNavigatorAddNewItem;
  bindingNavigator1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
  bindingNavigator1.CountItem = (System.Windows.Forms.ToolStripItem) bindingNavigatorCountItem;
  bindingNavigator1.DeleteItem = (System.Windows.Forms.ToolStripItem) bindingNavigatorDeleteItem;
  System.Windows.Forms.ToolStripItemCollection toolStripItems = bindingNavigator1.Items;
  System.Windows.Forms.ToolStripItem[] toolStripItemArray = new System.Windows.Forms.ToolStripItem[UiConstants.nrs];
  toolStripItemArray[0] = bindingNavigatorMoveFirstItem;
  toolStripItemArray[1] = bindingNavigatorMovePreviousItem;
  toolStripItemArray[2] = bindingNavigatorSeparator;
  toolStripItemArray[3] = bindingNavigatorPositionItem;
  toolStripItemArray[4] = bindingNavigatorCountItem;
  toolStripItemArray[5] = bindingNavigatorSeparator1;
  toolStripItemArray[6] = bindingNavigatorMoveNextItem;
  toolStripItemArray[7] = bindingNavigatorMoveLastItem;
  toolStripItemArray[8] = bindingNavigatorSeparator2;
  toolStripItemArray[UiConstants.nrt] = bindingNavigatorAddNewItem;
  toolStripItemArray[UiConstants.aZ5] = bindingNavigatorDeleteItem;
  toolStripItems.AddRange(toolStripItemArray);
  bindingNavigator1.Location = new System.Drawing.Point(3, UiConstants.bZ5);
  bindingNavigator1.MoveFirstItem = (System.Windows.Forms.ToolStripItem) bindingNavigatorMoveFirstItem;
  bindingNavigator1.MoveLastItem = (System.Windows.Forms.ToolStripItem) bindingNavigatorMoveLastItem;
  bindingNavigator1.MoveNextItem = (System.Windows.Forms.ToolStripItem) bindingNavigatorMoveNextItem;
  bindingNavigator1.MovePreviousItem = (System.Windows.Forms.ToolStripItem) bindingNavigatorMovePreviousItem;
  bindingNavigator1.Name = UiConstants.cZ5;
  bindingNavigator1.PositionItem = (System.Windows.Forms.ToolStripItem) bindingNavigatorPositionItem;
  bindingNavigator1.Size = new System.Drawing.Size(UiConstants.dZ5, UiConstants.eZ5);
  bindingNavigator1.TabIndex = 0;
  bindingNavigator1.Text = UiConstants.fZ5;
  bindingNavigatorAddNewItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
  bindingNavigatorAddNewItem.Image = (System.Drawing.Image) (resources.GetObject(UiConstants.gZ5));
  bindingNavigatorAddNewItem.Name = UiConstants.hZ5;
  bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
  bindingNavigatorAddNewItem.Size = new System.Drawing.Size(UiConstants.iZ5, UiConstants.jZ5);
  bindingNavigatorAddNewItem.Text = UiConstants.kZ5;
  bindingNavigatorCountItem.Name = UiConstants.lZ5;
  bindingNavigatorCountItem.Size = new System.Drawing.Size(UiConstants.mZ5, UiConstants.nZ5);
  bindingNavigatorCountItem.Text = UiConstants.oZ5;
  bindingNavigatorCountItem.ToolTipText = UiConstants.pZ5;
  bindingNavigatorDeleteItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
  bindingNavigatorDeleteItem.Image = (System.Drawing.Image) (resources.GetObject(UiConstants.qZ5));
  bindingNavigatorDeleteItem.Name = UiConstants.rZ5;
  bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
  bindingNavigatorDeleteItem.Size = new System.Drawing.Size(UiConstants.sZ5, UiConstants.tZ5);
  bindingNavigatorDeleteItem.Text = UiConstants.uZ5;
  bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
  bindingNavigatorMoveFirstItem.Image = (System.Drawing.Image) (resources.GetObject(UiConstants.vZ5));
  bindingNavigatorMoveFirstItem.Name = UiConstants.wZ5;
  bindingNavigatorMoveFirstItem.RightToLeftAutoMirrorImage = true;
  bindingNavigatorMoveFirstItem.Size = new System.Drawing.Size(UiConstants.xZ5, UiConstants.yZ5);
  bindingNavigatorMoveFirstItem.Text = UiConstants.zZ5;
  bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
  bindingNavigatorMovePreviousItem.Image = (System.Drawing.Image) (resources.GetObject(UiConstants.AZ5));
  bindingNavigatorMovePreviousItem.Name = UiConstants.BZ5;
  bindingNavigatorMovePreviousItem.RightToLeftAutoMirrorImage = true;
  bindingNavigatorMovePreviousItem.Size = new System.Drawing.Size(UiConstants.CZ5, UiConstants.DZ5);
  bindingNavigatorMovePreviousItem.Text = UiConstants.EZ5;
  bindingNavigatorSeparator.Name = UiConstants.FZ5;
  bindingNavigatorSeparator.Size = new System.Drawing.Size(6, UiConstants.GZ5);
  bindingNavigatorPositionItem.AccessibleName = UiConstants.HZ5;
  bindingNavigatorPositionItem.AutoSize = false;
  bindingNavigatorPositionItem.Name = UiConstants.IZ5;
  bindingNavigatorPositionItem.Size = new System.Drawing.Size(UiConstants.JZ5, UiConstants.KZ5);
  bindingNavigatorPositionItem.Text = UiConstants.LZ5;
  bindingNavigatorPositionItem.ToolTipText = UiConstants.MZ5;
  bindingNavigatorSeparator1.Name = UiConstants.NZ5;
  bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, UiConstants.OZ5);
  bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
  bindingNavigatorMoveNextItem.Image = (System.Drawing.Image) (resources.GetObject(UiConstants.PZ5));
  bindingNavigatorMoveNextItem.Name = UiConstants.QZ5;
  bindingNavigatorMoveNextItem.RightToLeftAutoMirrorImage = true;
  bindingNavigatorMoveNextItem.Size = new System.Drawing.Size(UiConstants.RZ5, UiConstants.SZ5);
  bindingNavigatorMoveNextItem.Text = UiConstants.TZ5;
  bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
  bindingNavigatorMoveLastItem.Image = (System.Drawing.Image) (resources.GetObject(UiConstants.UZ5));
  bindingNavigatorMoveLastItem.Name = UiConstants.VZ5;
  bindingNavigatorMoveLastItem.RightToLeftAutoMirrorImage = true;
  bindingNavigatorMoveLastItem.Size = new System.Drawing.Size(UiConstants.WZ5, UiConstants.XZ5);
  bindingNavigatorMoveLastItem.Text = UiConstants.YZ5;
  bindingNavigatorSeparator2.Name = UiConstants.ZZ5;
  bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, UiConstants.nru);
  button1.ImageAlign = (System.Drawing.ContentAlignment) (UiConstants.nrv);
  button1.Location = new System.Drawing.Point(UiConstants.nrw, UiConstants.nrx);
  button1.Name = UiConstants.nry;
  button1.Size = new System.Drawing.Size(UiConstants.nrz, UiConstants.nsa);
  button1.TabIndex = 1;
  button1.Text = UiConstants.nsb;
  button1.TextAlign = (System.Drawing.ContentAlignment) (UiConstants.nsc);
  button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
  button1.UseVisualStyleBackColor = true;
  button2.ImageAlign = (System.Drawing.ContentAlignment) (UiConstants.nsd);
  button2.Location = new System.Drawing.Point(UiConstants.a06, UiConstants.b06);
  button2.Name = UiConstants.c06;
  button2.Size = new System.Drawing.Size(UiConstants.d06, UiConstants.e06);
  button2.TabIndex = 2;
  button2.Text = UiConstants.f06;
  button2.TextAlign = (System.Drawing.ContentAlignment) (UiConstants.g06);
  button2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
  button2.UseVisualStyleBackColor = true;
    	this.AutoScaleDimensions = new System.Drawing.SizeF(UiConstants.h06, UiConstants.i06);
    	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    	BackgroundImage = Paie.Properties.ImageResources.GetImage020();
    	this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
  ClientSize = new System.Drawing.Size(UiConstants.j06, UiConstants.k06);
  Controls.Add((System.Windows.Forms.Control) button2);
  Controls.Add((System.Windows.Forms.Control) button1);
  Controls.Add((System.Windows.Forms.Control) groupBox1);
  DoubleBuffered = true;
  Name = UiConstants.l06;
  Text = UiConstants.m06;
  groupBox1.ResumeLayout(false);
  groupBox1.PerformLayout();
((System.ComponentModel.ISupportInitialize) (bindingNavigator1)).EndInit();
  bindingNavigator1.ResumeLayout(false);
  bindingNavigator1.PerformLayout();
  ResumeLayout(false);
}
    	#endregion

    #region Fields (1) 

    private System.ComponentModel.Container components = null;

    #endregion Fields 

    #region Constructors (1) 

    /// <summary>
    /// Every control field is null until InitializeComponent runs.
    /// </summary>
    public PersonaliserForm_Form()
    {
        InitializeComponent();
    }
    #endregion Constructors 
}
}
