/*
 * A fixed-size dialog that collects an e-mail and a masked password. Enter presses Aceptar, which
 * closes the dialog with DialogResult.OK, and Escape presses Cancelar. Callers read User and
 * Password once ShowDialog has returned.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AppLogic.Forms
{
    /// <summary>
    /// Asks for the e-mail and password; Aceptar closes it with DialogResult.OK.
    /// </summary>
    public class Login : Form
    {
        #region Designer

        private void InitializeComponent()
        {
            this.lUser = new Label();
            this.tUser = new TextBox();
            this.lPassword = new Label();
            this.tPassword = new TextBox();
            this.bAccept = new Button();
            this.bCancel = new Button();
            this.SuspendLayout();
            // 
            // lUser
            // 
            this.lUser.AutoSize = true;
            this.lUser.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lUser.Location = new Point(12, 12);
            this.lUser.Name = "lUser";
            this.lUser.Text = "Correo electrónico";
            // 
            // tUser
            // 
            this.tUser.Location = new Point(12, 32);
            this.tUser.Name = "tUser";
            this.tUser.Size = new Size(260, 20);
            this.tUser.TabIndex = 0;
            // 
            // lPassword
            // 
            this.lPassword.AutoSize = true;
            this.lPassword.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lPassword.Location = new Point(12, 62);
            this.lPassword.Name = "lPassword";
            this.lPassword.Text = "Contraseña";
            // 
            // tPassword
            // 
            this.tPassword.Location = new Point(12, 82);
            this.tPassword.Name = "tPassword";
            this.tPassword.Size = new Size(260, 20);
            this.tPassword.TabIndex = 1;
            this.tPassword.UseSystemPasswordChar = true;
            // 
            // bAccept
            // 
            this.bAccept.BackColor = Color.SteelBlue;
            this.bAccept.DialogResult = DialogResult.OK;
            this.bAccept.FlatStyle = FlatStyle.Flat;
            this.bAccept.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bAccept.ForeColor = Color.White;
            this.bAccept.Location = new Point(84, 118);
            this.bAccept.Name = "bAccept";
            this.bAccept.Size = new Size(91, 32);
            this.bAccept.TabIndex = 2;
            this.bAccept.Text = "Aceptar";
            this.bAccept.UseVisualStyleBackColor = false;
            // 
            // bCancel
            // 
            this.bCancel.BackColor = Color.SteelBlue;
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.FlatStyle = FlatStyle.Flat;
            this.bCancel.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bCancel.ForeColor = Color.White;
            this.bCancel.Location = new Point(181, 118);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new Size(91, 32);
            this.bCancel.TabIndex = 3;
            this.bCancel.Text = "Cancelar";
            this.bCancel.UseVisualStyleBackColor = false;
            // 
            // Login
            // 
            this.AcceptButton = this.bAccept;
            this.BackColor = Color.White;
            this.CancelButton = this.bCancel;
            this.ClientSize = new Size(284, 162);
            this.Controls.Add(this.lUser);
            this.Controls.Add(this.tUser);
            this.Controls.Add(this.lPassword);
            this.Controls.Add(this.tPassword);
            this.Controls.Add(this.bAccept);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Iniciar sesión";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label lUser;
        private TextBox tUser;
        private Label lPassword;
        private TextBox tPassword;
        private Button bAccept;
        private Button bCancel;
        #endregion

        public Login()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The e-mail typed in.
        /// </summary>
        public string User { get { return tUser.Text; } }

        /// <summary>
        /// The password exactly as typed, in plain text.
        /// </summary>
        public string Password { get { return tPassword.Text; } }
    }
}
