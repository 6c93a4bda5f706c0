/*
 * Shows every user, joined with its role name, in a grid and filters the rows by name as the user
 * types. The load handler runs one query and caches its rows in RList. After that, load rebuilds
 * the grid from the cache on each keystroke, so the database is queried only once each time the
 * form opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SytaVio;
using SytaVio.Web.MySQL;
namespace LorvaDor.Admin
{
    public class UserList : Form
    {
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Designer

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UserList));
            this.dataView = new DataGridView();
            this.did = new DataGridViewTextBoxColumn();
            this.dNombre = new DataGridViewTextBoxColumn();
            this.dTipo = new DataGridViewTextBoxColumn();
            this.destado = new DataGridViewTextBoxColumn();
            this.tSearch = new TextBox();
            this.bClose = new Button();
            this.bModify = new Button();
            this.bAdd = new Button();
            ((ISupportInitialize)(this.dataView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataView
            // 
            this.dataView.AllowUserToAddRows = false;
            this.dataView.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = Color.SteelBlue;
            alternatingRowStyle.ForeColor = Color.White;
            this.dataView.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dataView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.Black;
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = Color.White;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataView.Columns.AddRange(new DataGridViewColumn[] {
                this.did,
                this.dNombre,
                this.dTipo,
                this.destado});
            this.dataView.EnableHeadersVisualStyles = false;
            this.dataView.Location = new Point(12, 76);
            this.dataView.Name = "dataView";
            this.dataView.RowHeadersVisible = false;
            this.dataView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataView.Size = new Size(635, 458);
            this.dataView.TabIndex = 49;
            // 
            // did
            // 
            this.did.HeaderText = "id";
            this.did.Name = "did";
            this.did.Visible = false;
            // 
            // dNombre
            // 
            this.dNombre.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dNombre.HeaderText = "Name";
            this.dNombre.Name = "dNombre";
            this.dNombre.ReadOnly = true;
            // 
            // dTipo
            // 
            this.dTipo.HeaderText = "User Type";
            this.dTipo.Name = "dTipo";
            this.dTipo.ReadOnly = true;
            this.dTipo.Width = 250;
            // 
            // destado
            // 
            this.destado.HeaderText = "Status";
            this.destado.Name = "destado";
            this.destado.ReadOnly = true;
            this.destado.Width = 70;
            // 
            // tSearch
            // 
            this.tSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tSearch.Location = new Point(12, 50);
            this.tSearch.Name = "tSearch";
            this.tSearch.Size = new Size(635, 20);
            this.tSearch.TabIndex = 48;
            this.tSearch.TabStop = false;
            this.tSearch.TextChanged += new EventHandler(this.tSearch_TextChanged);
            // 
            // bClose
            // 
            this.bClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bClose.BackColor = Color.SteelBlue;
            this.bClose.Cursor = Cursors.Hand;
            this.bClose.FlatStyle = FlatStyle.Flat;
            this.bClose.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bClose.ForeColor = Color.White;
            this.bClose.Location = new Point(556, 12);
            this.bClose.Name = "bClose";
            this.bClose.Size = new Size(91, 32);
            this.bClose.TabIndex = 47;
            this.bClose.TabStop = false;
            this.bClose.Text = "Back";
            this.bClose.UseVisualStyleBackColor = false;
            this.bClose.Click += new EventHandler(this.bCerrar_Click);
            // 
            // bModify
            // 
            this.bModify.BackColor = Color.SteelBlue;
            this.bModify.Cursor = Cursors.Hand;
            this.bModify.FlatStyle = FlatStyle.Flat;
            this.bModify.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bModify.ForeColor = Color.White;
            this.bModify.Location = new Point(109, 13);
            this.bModify.Name = "bModify";
            this.bModify.Size = new Size(91, 31);
            this.bModify.TabIndex = 45;
            this.bModify.TabStop = false;
            this.bModify.Text = "Modify";
            this.bModify.UseVisualStyleBackColor = false;
            // 
            // bAdd
            // 
            this.bAdd.BackColor = Color.SteelBlue;
            this.bAdd.Cursor = Cursors.Hand;
            this.bAdd.FlatStyle = FlatStyle.Flat;
            this.bAdd.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.bAdd.ForeColor = Color.White;
            this.bAdd.Location = new Point(12, 12);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new Size(91, 32);
            this.bAdd.TabIndex = 46;
            this.bAdd.TabStop = false;
            this.bAdd.Text = "Add";
            this.bAdd.UseVisualStyleBackColor = false;
            // 
            // UserList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(659, 546);
            this.ControlBox = false;
            this.Controls.Add(this.dataView);
            this.Controls.Add(this.tSearch);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.bModify);
            this.Controls.Add(this.bAdd);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserList";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Administrador de Usuarios";
            this.Load += new EventHandler(this.UserList_Load);
            ((ISupportInitialize)(this.dataView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataGridView dataView;
        private DataGridViewTextBoxColumn did;
        private DataGridViewTextBoxColumn dNombre;
        private DataGridViewTextBoxColumn dTipo;
        private DataGridViewTextBoxColumn destado;
        private TextBox tSearch;
        private Button bClose;
        private Button bModify;
        private Button bAdd;
        private IContainer components = null;
        #endregion
        #region Variables
        /// <summary>
        /// Cached rows from the load-time query, in the column order id, full name, role name,
        /// status. Status is computed in SQL as 'Activo' when active is 1 and 'Inactivo' otherwise.
        /// </summary>
        private List<ResultList> RList;

        #endregion
        #region Constructor

        public UserList()
        {
            InitializeComponent();
        }
        private void bCerrar_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void UserList_Load(object sender, System.EventArgs e)
        {
            RList = Tools.query("SELECT DISTINCT u.id_user,CONCAT(u.user_name,' ',u.user_lastname) AS name, r.rol_name ,CASE u.active WHEN 1 THEN 'Activo' ELSE 'Inactivo' END AS status FROM user as u, rol as r WHERE u.id_rol=r.id_rol");
            load();
        }

        private void load()
        {
            // Clearing first makes each call rebuild the grid from the whole cache, so narrowing
            // and widening the search both work.
            dataView.Rows.Clear();
            foreach (ResultList tr in RList)
            {
                // Only the trimmed length decides whether to filter. The match below uses the
                // untrimmed text, so typing only spaces shows every row, while a leading space
                // typed before a word must also appear in the name.
                if (tSearch.Text.Trim().Length > 0) 
                {
                    if (tr.gets(1).ToUpper().Contains(tSearch.Text.ToUpper()))
                        dataView.Rows.Add(tr.getAll());
                }else
                    dataView.Rows.Add(tr.getAll());
                        
            }

        }

    
        #endregion

        private void tSearch_TextChanged(object sender, EventArgs e)
        {
            load();
        }

	
    }
}
