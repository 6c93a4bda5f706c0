/*
 * The main window holds two buttons. Each button builds its screen, shows it as a modal dialog
 * owned by this window and disposes it once it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorvaDor.Admin;
using LorvaDor.Finance;

namespace LorvaDor
{
    /// <summary>
    /// The main window: opens the user list and the finance documents, each as a dialog.
    /// </summary>
    public class MainForm : Form
    {
        #region Designer

        private void InitializeComponent()
        {
            this.bUsers = new Button();
            this.bFinance = new Button();
            this.SuspendLayout();
            // 
            // bUsers
            // 
            this.bUsers.BackColor = Color.SteelBlue;
            this.bUsers.Cursor = Cursors.Hand;
            this.bUsers.FlatStyle = FlatStyle.Flat;
            this.bUsers.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bUsers.ForeColor = Color.White;
            this.bUsers.Location = new Point(12, 12);
            this.bUsers.Name = "bUsers";
            this.bUsers.Size = new Size(120, 32);
            this.bUsers.TabIndex = 0;
            this.bUsers.Text = "Usuarios";
            this.bUsers.UseVisualStyleBackColor = false;
            this.bUsers.Click += new EventHandler(this.bUsers_Click);
            // 
            // bFinance
            // 
            this.bFinance.BackColor = Color.SteelBlue;
            this.bFinance.Cursor = Cursors.Hand;
            this.bFinance.FlatStyle = FlatStyle.Flat;
            this.bFinance.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bFinance.ForeColor = Color.White;
            this.bFinance.Location = new Point(138, 12);
            this.bFinance.Name = "bFinance";
            this.bFinance.Size = new Size(120, 32);
            this.bFinance.TabIndex = 1;
            this.bFinance.Text = "Finanzas";
            this.bFinance.UseVisualStyleBackColor = false;
            this.bFinance.Click += new EventHandler(this.bFinance_Click);
            // 
            // MainForm
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(270, 56);
            this.Controls.Add(this.bUsers);
            this.Controls.Add(this.bFinance);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LorvaDor";
            this.ResumeLayout(false);
        }

        private Button bUsers;
        private Button bFinance;
        #endregion

        public MainForm()
        {
            InitializeComponent();
        }

        private void bUsers_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the list closes and using then disposes it, so each click
            // starts from a new list.
            using (UserList frm = new UserList())
                frm.ShowDialog(this);
        }

        private void bFinance_Click(object sender, EventArgs e)
        {
            using (FinanceList frm = new FinanceList())
                frm.ShowDialog(this);
        }
    }
}
