/*
 * Shows an always-on-top dialog with a message and a progress bar, both set by the owner through
 * write-only properties. The cancel button only raises Canceled; the form does not close itself.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Paie.Outils.view
{
    public class AlertForm : Form
    {
        #region Initialize
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblMessage = new Label();
            pgBar = new ProgressBar();
            btnCancel = new Button();
            SuspendLayout();
            // lblMessage
            lblMessage.AutoSize = true;
            lblMessage.Location = new Point(8, 0x10);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(35, 13);
            lblMessage.TabIndex = 0;
            lblMessage.Text = "label1";
            // pgBar
            pgBar.Location = new Point(12, 0x25);
            pgBar.Name = "pgBar";
            pgBar.Size = new Size(0x11f, 0x12);
            pgBar.TabIndex = 1;
            // btnCancel
            btnCancel.Location = new Point(0xe9, 0x46);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(0x3d, 0x17);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // AlertForm
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(0x136, 0x6d);
            ControlBox = false;
            Controls.Add(btnCancel);
            Controls.Add(pgBar);
            Controls.Add(lblMessage);
            Name = "AlertForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "AlertForm";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private Label lblMessage;
        private ProgressBar pgBar;
        private Button btnCancel;

        public string Message
        {
            set { lblMessage.Text = value; }
        }

        public int ProgressValue
        {
            // With the default range, values outside 0 to 100 throw ArgumentOutOfRangeException.
            set { pgBar.Value = value; }
        }

        public AlertForm()
        {
            InitializeComponent();
        }

        public event EventHandler<EventArgs> Canceled;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Copying to a local first means a handler removed after the null check cannot cause a
            // null call.
            EventHandler<EventArgs> handler = Canceled;
            if (handler != null) { handler(this, e); }
        }

    }
}
