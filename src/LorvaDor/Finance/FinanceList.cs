/*
 * Keeps a list of finance documents for each document type and year. The two combo boxes pick the
 * type and the year. loadFiles queries the finance table for matching rows and fills the grid.
 * setFile copies a local file into App.DataPath under a generated name, uploads it by FTP and then
 * inserts an OFINANCE record. The field Obj carries that record from setFile to the background
 * upload, so it must be assigned before uploadFile runs. bModify flips the ACTIVE flag of the
 * selected row and reloads, and both combo boxes raise the same change handler.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using SytaVio;
using SytaVio.Web.MySQL;
using AppLogic;
using AppLogic.FTP;

using System.ComponentModel;
using System.Collections.Generic;
using AppLogic.Images;
using System.IO;

namespace LorvaDor.Finance
{
    public class FinanceList : Form
    {
        /// <summary>
        /// Record being added; setFile builds it and backWork_DoWork reads its FILE_PATH, and each
        /// add replaces it.
        /// </summary>
        private SytaVio.Web.MySQL.OFINANCE Obj;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private DataGridView dataView;
        private Label label15;
        private ComboBox cYear;
        private ComboBox cDocType;
        private Button bClose;
        private Button bModify;
        private Button bAdd;
        private Label label1;
        private DataGridViewTextBoxColumn did;
        private DataGridViewTextBoxColumn dDate;
        private DataGridViewTextBoxColumn dActive;
        /// <summary>
        /// Starts unsignaled. backWork_DoWork sets it on both success and failure so the WaitOne in
        /// uploadFile returns; as an AutoResetEvent it resets itself after releasing that wait,
        /// ready for the next upload.
        /// </summary>
        AutoResetEvent DoneEvent = new AutoResetEvent(false);
        /// <summary>
        /// Written on the worker thread and read by uploadFile after the wait returns.
        /// </summary>
        private bool uploadFailed;
        private System.ComponentModel.IContainer components = null;
        
        public FinanceList()
        {
            InitializeComponent();
            loadCombos();
        }

        /// <summary>
        /// Index 0 and the dashed separator both carry value 0, which cDocType_SelectedIndexChanged
        /// treats as no selection. The year list runs from 2005 up to the current year, and the
        /// last index selects the current year. Setting SelectedIndex here fires the shared change
        /// handler, but cDocType is at index 0 by then, so no query runs.
        /// </summary>
        private void loadCombos()
        {
            cDocType.Items.Clear();
            cDocType.Items.Add(new Item("Seleccione un documento...", 0));
            cDocType.Items.Add(new Item("Presupuesto de Egreso", 1));
            cDocType.Items.Add(new Item("Balance General", 2));
            cDocType.Items.Add(new Item("Estado Financiero", 3));
            cDocType.Items.Add(new Item("Auditoria", 4));
            cDocType.Items.Add(new Item("Contrataciones y Licitaciones", 5));
            cDocType.Items.Add(new Item("Remuneraciones", 6));
            cDocType.Items.Add(new Item("------------------------------", 0));
            cDocType.Items.Add(new Item("Magistrados", 7));
            cDocType.Items.Add(new Item("Secretario General de Acuerdo", 8));
            cDocType.Items.Add(new Item("Oficial Mayor", 9));
            cDocType.Items.Add(new Item("Proyectista", 10));
            cDocType.Items.Add(new Item("Actuario", 11));
            cDocType.Items.Add(new Item("Auxiliar Contable", 12));
            cDocType.Items.Add(new Item("Secretaria", 13));
            cDocType.Items.Add(new Item("Chofer e Indendente", 14));
            cDocType.SelectedIndex = 0;

            cYear.Items.Clear();
            for (int y = 2005; y <= DateTime.Now.Year; y++)
            {
                cYear.Items.Add(new Item(y.ToString(), y));
            }
            cYear.SelectedIndex = cYear.Items.Count - 1;
        }

        /// <summary>
        /// Runs the FTP upload on a BackgroundWorker and blocks the calling thread on DoneEvent
        /// until the worker signals. Returns false if starting the worker throws or if the worker
        /// set uploadFailed; otherwise returns true.
        /// </summary>
        private bool uploadFile()
        {
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(backWork_DoWork);
            // Cleared before each start so a failure from an earlier upload does not carry over.
            uploadFailed = false;

            try
            {
                bw.RunWorkerAsync();
                DoneEvent.WaitOne();
            }
            catch
            {
                FormTools.message("Hubo un problema al tratar de guardar el archivo, asegurese de tener conexión a internet.", FormTools.MessageType.Error);
                return false;
            }

            if (uploadFailed) return false;

            return true;
        }

        /// <summary>
        /// Sends the local copy at App.DataPath plus FILE_PATH to the FTP root under the same
        /// relative name, using the application's FTP user and password.
        /// </summary>
        private void backWork_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                FTPTools.uploadFile(App.FtpRoot + Obj.FILE_PATH, App.FtpUser, App.FtpPassword, Path.Combine(App.DataPath, Obj.FILE_PATH));
                DoneEvent.Set();
            }
            catch
            {
                FormTools.message("Hubo un problema al tratar de guardar el archivo, asegurese de tener conexión a internet.", FormTools.MessageType.Error);
                // The flag is set before DoneEvent so that uploadFile already sees it when its
                // wait returns.
                uploadFailed = true;
                DoneEvent.Set();
                throw new Exception();
            }
        }

        /// <summary>
        /// Rebuilds the grid from finance rows whose date_finance falls in the selected year (the
        /// clause comes from Resource.getDatesToStringAllYear) and whose finance_type equals the
        /// selected value. Each row gives id, date and an Activo/Inactivo text, in the order of the
        /// three grid columns.
        /// </summary>
        private void loadFiles()
        {
            dataView.Rows.Clear();
            int docType = ((Item)cDocType.SelectedItem).Value;

            List<SytaVio.ResultList> res = SytaVio.Web.MySQL.Tools.query("SELECT id_finance, date_finance, " +
                "case active when 1 then 'Activo' else 'Inactivo' end AS status " +
                "FROM finance WHERE " + Resource.getDatesToStringAllYear("date_finance", ((Item)cYear.SelectedItem).Value) +
                " AND finance_type=" + docType);

            if (res.Count > 0)
            {
                foreach (SytaVio.ResultList rs in res)
                {
                    dataView.Rows.Add(rs.getAll());
                    dataView.Refresh();
                }
            }
            else
            {
                // When no row matches, the user is offered an upload; after a successful insert,
                // setFile reloads the grid.
                if (FormTools.question("No hay un archivo asignado. ¿Quiere asignarlo ahora?"))
                { setFile(); }
            }
        }

        /// <summary>
        /// Order matters here. The file is copied locally first, then Obj gets that generated name
        /// plus the original extension (report.pdf becomes a generated name ending in .pdf). The
        /// upload reads Obj.FILE_PATH, and the record is inserted only after the upload succeeds.
        /// Cancelling the dialog returns before Obj is touched, and CopyTo overwrites a local file
        /// of the same name.
        /// </summary>
        private void setFile()
        {
            int docType = ((Item)cDocType.SelectedItem).Value;

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Seleccione el archivo";
            ofd.Filter = "All files (*.*)|*.*";
            string path = string.Empty;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                FileInfo fi = new FileInfo(ofd.FileName);
                path = ImageTools.genUniqueName() + fi.Extension;
                fi.CopyTo(Path.Combine(App.DataPath, path), true);
            }
            else { return; }

            Obj = new OFINANCE();
            Obj.FINANCE_TYPE = docType;
            Obj.ACTIVE = 1;
            Obj.DATE_FINANCE = DateTime.Now;
            Obj.FILE_PATH = path;            

            if (!uploadFile()) return;

            if (!Obj.insert())
            { FormTools.message("Hubo un error al cargar el archivo.", FormTools.MessageType.Error); }
            else
            {
                loadFiles();
            }
        }

        private void cDocType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 and any item with value 0, such as the separator, snap back to the
            // placeholder without a query. Setting index 0 while already at 0 raises no further
            // change event.
            if (cDocType.SelectedIndex == 0 || ((Item)cDocType.SelectedItem).Value == 0)
            {
                cDocType.SelectedIndex = 0;
            }
            else
            {
                loadFiles();
            }            
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            setFile();
        }

        /// <summary>
        /// Uses ReportTools.getReportID to get the id from the grid and asks for confirmation. It
        /// then sets ACTIVE to 0 if it was 1, or to 1 for any other value, and reloads after a
        /// successful update.
        /// </summary>
        private void bModify_Click(object sender, EventArgs e)
        {
            // An empty grid returns before any id lookup.
            if (dataView.Rows.Count <= 0) return;
            int id = AppLogic.ReportTools.getReportID(dataView).geti;
            if (!FormTools.question("¿Está seguro de cambiar el estado de publicación al archivo seleccionado?")) return;
            OFINANCE obj = OFINANCE.getObjectByID(id);
            obj.ACTIVE = obj.ACTIVE == 1 ? 0 : 1;

            if (!obj.update())
            {
                FormTools.message("Hubo un problema al cambiar el estado de publicación del archivo seleccionado?", FormTools.MessageType.Error);
            }
            else
            {
                loadFiles();
            }
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            Close();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinanceList));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dataView = new System.Windows.Forms.DataGridView();
            this.label15 = new System.Windows.Forms.Label();
            this.cYear = new System.Windows.Forms.ComboBox();
            this.cDocType = new System.Windows.Forms.ComboBox();
            this.bClose = new System.Windows.Forms.Button();
            this.bModify = new System.Windows.Forms.Button();
            this.bAdd = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.did = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dActive = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // dataView
            // 
            this.dataView.AllowUserToAddRows = false;
            this.dataView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            this.dataView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.did,
            this.dDate,
            this.dActive});
            this.dataView.EnableHeadersVisualStyles = false;
            this.dataView.Location = new System.Drawing.Point(15, 95);
            this.dataView.Name = "dataView";
            this.dataView.RowHeadersVisible = false;
            this.dataView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataView.Size = new System.Drawing.Size(861, 365);
            this.dataView.TabIndex = 55;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(15, 46);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(136, 16);
            this.label15.TabIndex = 113;
            this.label15.Text = "Tipo de Documento";
            // 
            // cYear
            // 
            this.cYear.BackColor = System.Drawing.Color.White;
            this.cYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cYear.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cYear.ForeColor = System.Drawing.Color.Black;
            this.cYear.FormattingEnabled = true;
            this.cYear.Location = new System.Drawing.Point(399, 65);
            this.cYear.Name = "cYear";
            this.cYear.Size = new System.Drawing.Size(88, 24);
            this.cYear.TabIndex = 114;
            this.cYear.SelectedIndexChanged += new System.EventHandler(this.cDocType_SelectedIndexChanged);
            // 
            // cDocType
            // 
            this.cDocType.BackColor = System.Drawing.Color.White;
            this.cDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cDocType.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cDocType.ForeColor = System.Drawing.Color.Black;
            this.cDocType.FormattingEnabled = true;
            this.cDocType.Location = new System.Drawing.Point(15, 65);
            this.cDocType.Name = "cDocType";
            this.cDocType.Size = new System.Drawing.Size(378, 24);
            this.cDocType.TabIndex = 115;
            this.cDocType.SelectedIndexChanged += new System.EventHandler(this.cDocType_SelectedIndexChanged);
            // 
            // bClose
            // 
            this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bClose.BackColor = System.Drawing.Color.SteelBlue;
            this.bClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bClose.ForeColor = System.Drawing.Color.White;
            this.bClose.Location = new System.Drawing.Point(785, 13);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(91, 32);
            this.bClose.TabIndex = 118;
            this.bClose.TabStop = false;
            this.bClose.Text = "Cerrar";
            this.bClose.UseVisualStyleBackColor = false;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // bModify
            // 
            this.bModify.BackColor = System.Drawing.Color.SteelBlue;
            this.bModify.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bModify.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bModify.ForeColor = System.Drawing.Color.White;
            this.bModify.Location = new System.Drawing.Point(109, 13);
            this.bModify.Name = "bModify";
            this.bModify.Size = new System.Drawing.Size(91, 31);
            this.bModify.TabIndex = 116;
            this.bModify.TabStop = false;
            this.bModify.Text = "Modificar";
            this.bModify.UseVisualStyleBackColor = false;
            this.bModify.Click += new System.EventHandler(this.bModify_Click);
            // 
            // bAdd
            // 
            this.bAdd.BackColor = System.Drawing.Color.SteelBlue;
            this.bAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bAdd.ForeColor = System.Drawing.Color.White;
            this.bAdd.Location = new System.Drawing.Point(12, 12);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(91, 32);
            this.bAdd.TabIndex = 117;
            this.bAdd.TabStop = false;
            this.bAdd.Text = "Agregar";
            this.bAdd.UseVisualStyleBackColor = false;
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(396, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 16);
            this.label1.TabIndex = 119;
            this.label1.Text = "Año";
            // 
            // did
            // 
            this.did.HeaderText = "id";
            this.did.Name = "did";
            this.did.Visible = false;
            // 
            // dDate
            // 
            this.dDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.dDate.DefaultCellStyle = dataGridViewCellStyle3;
            this.dDate.HeaderText = "Fecha";
            this.dDate.Name = "dDate";
            this.dDate.ReadOnly = true;
            // 
            // dActive
            // 
            this.dActive.HeaderText = "Activo";
            this.dActive.Name = "dActive";
            this.dActive.ReadOnly = true;
            this.dActive.Width = 70;
            // 
            // FinanceList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(888, 472);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bAdd);
            this.Controls.Add(this.dataView);
            this.Controls.Add(this.bModify);
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cDocType);
            this.Controls.Add(this.cYear);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FinanceList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Administrador de Finanzas";
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
