/*
 * Lists the runs for a chosen delivery date and, when a run row is clicked, that run's sales
 * orders. The Load button calls RunsLoad, which fills the run grid from Run_db and empties the
 * order grid. Clicking a run row calls RunOrdersLoad, which reads the run number and cycle back
 * out of that row's cells. Both queries get their date from the picker through DeliveryDate, and
 * both show a failure in a message box instead of throwing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using KF_BAL;

namespace KFRunManagement
{
    public class KFRM_DESK : Form
    {
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblStaff;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblduedate;
        private System.Windows.Forms.DateTimePicker txtDeliveryDate;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.DataGridView dgvRuns;
        private System.Windows.Forms.DataGridView dgvOrders;
        /// <summary>
        /// RunsLoad and RunOrdersLoad address cells by the Name of each column below, so renaming a
        /// column breaks those lookups.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn RunNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn RunCycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn RunName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DueDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DriverName;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderId;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeliveryAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.ComponentModel.IContainer components = null;

        public KFRM_DESK()
        {
            // InitializeComponent sets Text to a fixed caption, so the full title must be assigned
            // after that call or it would be overwritten.
            InitializeComponent();

            //----Set the title text
            this.Text = GlobalCompany.Form_Title + " |  Run Management | " + GlobalSetup.LocalVerion;
        }

        private void KFRM_DESK_Load(object sender, EventArgs e)
        {
            lblStaff.Text = "Staff: " + GlobalSetup.StaffName;
            // Only the date is preset here; no runs are fetched until the Load button is pressed.
            txtDeliveryDate.Value = DateTime.Now;
        }

        /// <summary>
        /// The picked delivery date as the procedures take it.
        /// </summary>
        private string DeliveryDate()
        {
            // The invariant culture keeps the output as zero-padded year-month-day with hyphens,
            // whatever the machine's regional settings are, and the time of day is dropped.
            return txtDeliveryDate.Value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Lists the signed-in plant's runs of the picked date and clears the order list. A date
        /// with no runs is reported in a message box.
        /// </summary>
        public void RunsLoad()
        {
            try
            {
                DataTable dt = Run_db.KF_SP_Runs_LoadAll(false, 0, GlobalSetup.PlantId, DeliveryDate());

                // Emptying the order grid first stops orders from an earlier run selection from
                // sitting under a new run list.
                dgvOrders.Rows.Clear();
                // The grid is filled by hand rather than bound, and user-added rows are off, so
                // RowCount matches the data rows exactly and a count of zero empties the grid.
                dgvRuns.RowCount = dt.Rows.Count;
                lblTotal.Text = dt.Rows.Count.ToString();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvRuns["RunNumber", i].Value = dt.Rows[i]["RunNumber"].ToString();
                    dgvRuns["RunCycle", i].Value = dt.Rows[i]["RunCycle"].ToString();
                    dgvRuns["RunName", i].Value = dt.Rows[i]["RunName"].ToString();
                    dgvRuns["DueDate", i].Value = dt.Rows[i]["DueDate"].ToString();
                    dgvRuns["DriverName", i].Value = dt.Rows[i]["DriverName"].ToString();
                    dgvRuns["OrderCount", i].Value = dt.Rows[i]["OrderCount"].ToString();
                }

                if (dt.Rows.Count == 0)
                {
                    // The date is shown as dd/MM/yyyy, the same form as the picker's CustomFormat.
                    MessageBox.Show("No runs on " + txtDeliveryDate.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "!");
                }
            }
            catch (Exception ex)
            {
                // When the error wraps another one, the inner exception's message is shown instead
                // of the wrapper's.
                MessageBox.Show((ex.InnerException ?? ex).Message);
            }
        }

        /// <summary>
        /// Lists the sales orders of the run in the given row of the run list.
        /// </summary>
        public void RunOrdersLoad(int rowIndex)
        {
            try
            {
                // RunsLoad stored these values as strings, so they are parsed back here; an empty
                // or non-numeric cell throws and ends in the message box below.
                int RunNo = Convert.ToInt32(dgvRuns["RunNumber", rowIndex].Value.ToString());
                int RunCycle = Convert.ToInt32(dgvRuns["RunCycle", rowIndex].Value.ToString());

                // The date is read from the picker again when the row is clicked, so if the picker
                // changed after Load, the orders come from the new date and not from the date the
                // runs were listed for.
                DataTable dt = Run_db.KFSP_Run_SalesOrders_Load(1, "", DeliveryDate(), "", RunNo, RunCycle);

                // A run with no orders shows no message; a RowCount of zero simply leaves the grid
                // empty.
                dgvOrders.RowCount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvOrders["SalesOrderId", i].Value = dt.Rows[i]["SalesOrderId"].ToString();
                    dgvOrders["CustomerName", i].Value = dt.Rows[i]["CustomerId"].ToString() + " - " + dt.Rows[i]["CustomerName"].ToString();
                    dgvOrders["DeliveryAddress", i].Value = dt.Rows[i]["DeliveryAddress"].ToString();
                    dgvOrders["Status", i].Value = dt.Rows[i]["Status"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show((ex.InnerException ?? ex).Message);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            RunsLoad();
        }

        private void dgvRuns_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the header row gives -1.
            if (e.RowIndex >= 0)
            {
                RunOrdersLoad(e.RowIndex);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.label9 = new System.Windows.Forms.Label();
            this.lblStaff = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblduedate = new System.Windows.Forms.Label();
            this.txtDeliveryDate = new System.Windows.Forms.DateTimePicker();
            this.btnLoad = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.dgvRuns = new System.Windows.Forms.DataGridView();
            this.dgvOrders = new System.Windows.Forms.DataGridView();
            this.RunNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RunCycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RunName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DueDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DriverName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DeliveryAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRuns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).BeginInit();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Yellow;
            this.label9.Location = new System.Drawing.Point(200, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(628, 50);
            this.label9.TabIndex = 0;
            this.label9.Text = "Run Management";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStaff
            // 
            this.lblStaff.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblStaff.ForeColor = System.Drawing.Color.White;
            this.lblStaff.Location = new System.Drawing.Point(12, 18);
            this.lblStaff.Name = "lblStaff";
            this.lblStaff.Size = new System.Drawing.Size(230, 30);
            this.lblStaff.TabIndex = 1;
            this.lblStaff.Text = "Staff:";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(79)))), ((int)(((byte)(61)))));
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(928, 10);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(140, 55);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblduedate);
            this.groupBox3.Controls.Add(this.txtDeliveryDate);
            this.groupBox3.Controls.Add(this.btnLoad);
            this.groupBox3.Location = new System.Drawing.Point(12, 70);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(500, 70);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // lblduedate
            // 
            this.lblduedate.AutoSize = true;
            this.lblduedate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblduedate.ForeColor = System.Drawing.Color.White;
            this.lblduedate.Location = new System.Drawing.Point(8, 27);
            this.lblduedate.Name = "lblduedate";
            this.lblduedate.Size = new System.Drawing.Size(162, 24);
            this.lblduedate.TabIndex = 0;
            this.lblduedate.Text = "DELIVERY DATE:";
            // 
            // txtDeliveryDate
            // 
            this.txtDeliveryDate.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.txtDeliveryDate.CustomFormat = "dd/MM/yyyy";
            this.txtDeliveryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.txtDeliveryDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtDeliveryDate.Location = new System.Drawing.Point(180, 23);
            this.txtDeliveryDate.Name = "txtDeliveryDate";
            this.txtDeliveryDate.Size = new System.Drawing.Size(158, 31);
            this.txtDeliveryDate.TabIndex = 1;
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.DimGray;
            this.btnLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.btnLoad.ForeColor = System.Drawing.Color.White;
            this.btnLoad.Location = new System.Drawing.Point(350, 19);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(94, 40);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.label5.Location = new System.Drawing.Point(530, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 29);
            this.label5.TabIndex = 3;
            this.label5.Text = "Runs:";
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.White;
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(610, 95);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(100, 29);
            this.lblTotal.TabIndex = 4;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvRuns
            // 
            this.dgvRuns.AllowUserToAddRows = false;
            this.dgvRuns.AllowUserToDeleteRows = false;
            this.dgvRuns.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvRuns.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRuns.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRuns.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            this.dgvRuns.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRuns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRuns.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RunNumber,
            this.RunCycle,
            this.RunName,
            this.DueDate,
            this.DriverName,
            this.OrderCount});
            this.dgvRuns.EnableHeadersVisualStyles = false;
            this.dgvRuns.Location = new System.Drawing.Point(12, 150);
            this.dgvRuns.MultiSelect = false;
            this.dgvRuns.Name = "dgvRuns";
            this.dgvRuns.ReadOnly = true;
            this.dgvRuns.RowHeadersVisible = false;
            this.dgvRuns.RowTemplate.Height = 28;
            this.dgvRuns.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRuns.Size = new System.Drawing.Size(1056, 200);
            this.dgvRuns.TabIndex = 5;
            this.dgvRuns.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRuns_CellClick);
            // 
            // dgvOrders
            // 
            this.dgvOrders.AllowUserToAddRows = false;
            this.dgvOrders.AllowUserToDeleteRows = false;
            this.dgvOrders.AllowUserToResizeRows = false;
            this.dgvOrders.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOrders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOrders.BackgroundColor = System.Drawing.Color.White;
            this.dgvOrders.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrders.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOrders.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SalesOrderId,
            this.CustomerName,
            this.DeliveryAddress,
            this.Status});
            this.dgvOrders.EnableHeadersVisualStyles = false;
            this.dgvOrders.Location = new System.Drawing.Point(12, 360);
            this.dgvOrders.MultiSelect = false;
            this.dgvOrders.Name = "dgvOrders";
            this.dgvOrders.ReadOnly = true;
            this.dgvOrders.RowHeadersVisible = false;
            this.dgvOrders.RowTemplate.Height = 28;
            this.dgvOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrders.Size = new System.Drawing.Size(1056, 328);
            this.dgvOrders.TabIndex = 6;
            // 
            // RunNumber
            // 
            this.RunNumber.HeaderText = "Run No.";
            this.RunNumber.Name = "RunNumber";
            this.RunNumber.Width = 90;
            // 
            // RunCycle
            // 
            this.RunCycle.HeaderText = "Cycle";
            this.RunCycle.Name = "RunCycle";
            this.RunCycle.Width = 70;
            // 
            // RunName
            // 
            this.RunName.HeaderText = "Run";
            this.RunName.Name = "RunName";
            this.RunName.Width = 200;
            // 
            // DueDate
            // 
            this.DueDate.HeaderText = "Due Date";
            this.DueDate.Name = "DueDate";
            this.DueDate.Width = 130;
            // 
            // DriverName
            // 
            this.DriverName.HeaderText = "Driver";
            this.DriverName.Name = "DriverName";
            this.DriverName.Width = 200;
            // 
            // OrderCount
            // 
            this.OrderCount.HeaderText = "Orders";
            this.OrderCount.Name = "OrderCount";
            this.OrderCount.Width = 80;
            // 
            // SalesOrderId
            // 
            this.SalesOrderId.HeaderText = "Order No.";
            this.SalesOrderId.Name = "SalesOrderId";
            this.SalesOrderId.Width = 130;
            // 
            // CustomerName
            // 
            this.CustomerName.HeaderText = "Customer";
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.Width = 300;
            // 
            // DeliveryAddress
            // 
            this.DeliveryAddress.HeaderText = "Delivery Address";
            this.DeliveryAddress.Name = "DeliveryAddress";
            this.DeliveryAddress.Width = 400;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.Width = 120;
            // 
            // KFRM_DESK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1080, 700);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblStaff);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvRuns);
            this.Controls.Add(this.dgvOrders);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "KFRM_DESK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Run Management";
            this.Load += new System.EventHandler(this.KFRM_DESK_Load);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRuns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrders)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
