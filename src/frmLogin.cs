/*
 * A modal password dialog: through the buttons' DialogResult settings, Login closes it with
 * DialogResult.OK and Cancel closes it with DialogResult.Cancel, and the caller reads Password
 * afterward and disposes the form. The text box masks input with '*', and the form has no control
 * box.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace UserLevel
{
    /// <summary>
    /// Summary description for frmLogin.
    /// </summary>
    public class frmLogin : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtPwd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btLogin;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            this.btLogin = new System.Windows.Forms.Button();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtPwd
            // 
            this.txtPwd.Font = new Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.txtPwd.Location = new System.Drawing.Point(12, 36);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(237, 29);
            this.txtPwd.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Font = new Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(7, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(243, 22);
            this.label1.Text = "Please input the password.";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.btCancel.Location = new System.Drawing.Point(83, 71);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(80, 29);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "Cancel";
            // 
            // btLogin
            // 
            this.btLogin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btLogin.Font = new Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.btLogin.Location = new System.Drawing.Point(169, 71);
            this.btLogin.Name = "btLogin";
            this.btLogin.Size = new System.Drawing.Size(80, 29);
            this.btLogin.TabIndex = 1;
            this.btLogin.Text = "Login";
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(262, 110);
            this.ControlBox = false;
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btLogin);
            this.Font = new Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.Name = "frmLogin";
            this.Text = "Login";
            this.ResumeLayout(false);

        }

        #region Constructor

        public frmLogin()
        {
            InitializeComponent();                
        }

        #endregion

        /// <summary>
        /// Returns the raw text box contents, which may be empty.
        /// </summary>
        public string Password
        {
            get { return txtPwd.Text; }
        }
	}
}
