/*
 * Shows jobs in a grid and can narrow them to the jobs that hold one sales order. Opening the form
 * calls JobListLoad, which fetches the full list. The Find button, or Enter in the order box,
 * calls fn_Search, which checks the typed number's length before it queries. Both methods pass
 * their DataTable to JobGridShowing, the only method here that writes the grid and the total
 * label.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using KF_BAL;

namespace KF_JOB_LIST
{
    public class JobScan : Form
    {
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblStaff;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.DataGridView dgvJobs;
        private System.Windows.Forms.Label lblCopyRight;
        /// <summary>
        /// JobGridShowing addresses cells by the Name of each column below, so renaming a column
        /// breaks its lookups.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobLineNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn SalesOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CutListNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn EmpId;
        private System.Windows.Forms.DataGridViewTextBoxColumn StationId;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedOn;
        private System.ComponentModel.IContainer components = null;

        public JobScan()
        {
            InitializeComponent();

            //----Set the title text
            this.Text = GlobalCompany.Form_Title + " |  Job List | " + JobListGlobalSetup.LocalVerion;
        }

        private void JobScan_Load(object sender, EventArgs e)
        {
            lblStaff.Text = "Staff: " + JobListGlobalSetup.StaffName;
            // The list is loaded from the Load event, so the grid is already filled when the form
            // first appears.
            lblCopyRight.Text = JobListGlobalSetup.LocalCopyRight;
            JobListLoad();
        }

        /// <summary>
        /// Lists every job; errors are shown in a message box.
        /// </summary>
        public void JobListLoad()
        {
            try
            {
                DataTable dt = JobScan_db.KF_SP_Job__List(1);
                JobGridShowing(dt);
            }
            catch (Exception ex)
            {
                // When the error wraps another one, the inner exception's message is shown instead
                // of the wrapper's.
                MessageBox.Show((ex.InnerException ?? ex).Message);
            }
        }

        /// <summary>
        /// Lists the jobs that hold the typed order. A number shorter than OrderLengthMinDigit is
        /// refused before any call, and an order in no job leaves the grid as it was.
        /// </summary>
        public void fn_Search()
        {
            try
            {
                // Trimming means leading or trailing spaces neither count toward the length check
                // nor reach the query.
                string OrderNo = txtOrderNo.Text.Trim();
                // The check counts characters, not only digits, and the text box caps input at 20.
                // For example, if OrderLengthMinDigit were 6, "12345" would be refused and
                // "123456" would go to the query.
                if (OrderNo.Length < JobListGlobalSetup.OrderLengthMinDigit)
                {
                    MessageBox.Show("Please enter an Order No. of at least " + JobListGlobalSetup.OrderLengthMinDigit + " digits!");
                    txtOrderNo.Focus();
                    return;
                }

                DataTable dt = JobScan_db.KF_SP_Job_List_BySO(1, OrderNo);
                // An empty result skips JobGridShowing, so the total label also keeps its earlier
                // value.
                if (dt.Rows.Count > 0)
                {
                    JobGridShowing(dt);
                }
                else
                {
                    MessageBox.Show("Order No. [" + OrderNo + "] is in no job!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show((ex.InnerException ?? ex).Message);
            }
        }

        public void JobGridShowing(DataTable tbl)
        {
            dgvJobs.AutoGenerateColumns = false;
            // Setting RowCount to the table size removes surplus rows, so a shorter result leaves
            // no rows from the previous listing behind.
            dgvJobs.RowCount = tbl.Rows.Count;
            lblTotal.Text = tbl.Rows.Count.ToString();

            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                // SrNo is the 1-based position within this listing and not a stored value: table
                // row 0 shows 1, row 1 shows 2.
                dgvJobs["SrNo", i].Value = i + 1;
                dgvJobs["JobNo", i].Value = tbl.Rows[i]["JobNo"].ToString();
                dgvJobs["JobLineNo", i].Value = tbl.Rows[i]["JobLineNo"].ToString();
                dgvJobs["SalesOrderNo", i].Value = tbl.Rows[i]["SalesOrderNo"].ToString();
                dgvJobs["CutListNo", i].Value = tbl.Rows[i]["CutListNo"].ToString();
                dgvJobs["EmpId", i].Value = tbl.Rows[i]["EmpId"].ToString();
                dgvJobs["StationId", i].Value = tbl.Rows[i]["StationId"].ToString();
                dgvJobs["JobStatus", i].Value = tbl.Rows[i]["JobStatus"].ToString();
                dgvJobs["CreatedOn", i].Value = tbl.Rows[i]["CreatedOn"].ToString();
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            fn_Search();
        }

        private void txtOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys.Return converts to the carriage-return character, which is what KeyPress
            // reports for the Enter key.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                // Marking the key handled stops the text box from processing Enter any further
                // once the search has taken it.
                e.Handled = true;
                fn_Search();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.dgvJobs = new System.Windows.Forms.DataGridView();
            this.lblCopyRight = new System.Windows.Forms.Label();
            this.SrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobLineNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SalesOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CutListNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EmpId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StationId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreatedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobs)).BeginInit();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Yellow;
            this.label9.Location = new System.Drawing.Point(250, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(578, 50);
            this.label9.TabIndex = 0;
            this.label9.Text = "Job List";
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
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtOrderNo);
            this.groupBox1.Controls.Add(this.btnFind);
            this.groupBox1.Location = new System.Drawing.Point(12, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(560, 70);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.label2.Location = new System.Drawing.Point(10, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 25);
            this.label2.TabIndex = 0;
            this.label2.Text = "Search Order  No.";
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.txtOrderNo.Location = new System.Drawing.Point(210, 20);
            this.txtOrderNo.MaxLength = 20;
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(220, 35);
            this.txtOrderNo.TabIndex = 1;
            this.txtOrderNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOrderNo_KeyPress);
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.DimGray;
            this.btnFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFind.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.btnFind.ForeColor = System.Drawing.Color.White;
            this.btnFind.Location = new System.Drawing.Point(440, 19);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(98, 37);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "Find";
            this.btnFind.UseVisualStyleBackColor = false;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.label5.Location = new System.Drawing.Point(580, 95);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 29);
            this.label5.TabIndex = 3;
            this.label5.Text = "Total:";
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.White;
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.lblTotal.ForeColor = System.Drawing.Color.Black;
            this.lblTotal.Location = new System.Drawing.Point(650, 95);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(80, 29);
            this.lblTotal.TabIndex = 4;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvJobs
            // 
            this.dgvJobs.AllowUserToAddRows = false;
            this.dgvJobs.AllowUserToDeleteRows = false;
            this.dgvJobs.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvJobs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvJobs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvJobs.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            this.dgvJobs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvJobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvJobs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SrNo,
            this.JobNo,
            this.JobLineNo,
            this.SalesOrderNo,
            this.CutListNo,
            this.EmpId,
            this.StationId,
            this.JobStatus,
            this.CreatedOn});
            this.dgvJobs.EnableHeadersVisualStyles = false;
            this.dgvJobs.Location = new System.Drawing.Point(12, 150);
            this.dgvJobs.MultiSelect = false;
            this.dgvJobs.Name = "dgvJobs";
            this.dgvJobs.ReadOnly = true;
            this.dgvJobs.RowHeadersVisible = false;
            this.dgvJobs.RowTemplate.Height = 28;
            this.dgvJobs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvJobs.Size = new System.Drawing.Size(1056, 510);
            this.dgvJobs.TabIndex = 5;
            // 
            // lblCopyRight
            // 
            this.lblCopyRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCopyRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F);
            this.lblCopyRight.ForeColor = System.Drawing.Color.White;
            this.lblCopyRight.Location = new System.Drawing.Point(12, 670);
            this.lblCopyRight.Name = "lblCopyRight";
            this.lblCopyRight.Size = new System.Drawing.Size(400, 24);
            this.lblCopyRight.TabIndex = 6;
            // 
            // SrNo
            // 
            this.SrNo.HeaderText = "SrNo";
            this.SrNo.Name = "SrNo";
            this.SrNo.Width = 60;
            // 
            // JobNo
            // 
            this.JobNo.HeaderText = "Job No.";
            this.JobNo.Name = "JobNo";
            this.JobNo.Width = 130;
            // 
            // JobLineNo
            // 
            this.JobLineNo.HeaderText = "Line";
            this.JobLineNo.Name = "JobLineNo";
            this.JobLineNo.Width = 60;
            // 
            // SalesOrderNo
            // 
            this.SalesOrderNo.HeaderText = "Order No.";
            this.SalesOrderNo.Name = "SalesOrderNo";
            this.SalesOrderNo.Width = 130;
            // 
            // CutListNo
            // 
            this.CutListNo.HeaderText = "Cut List No.";
            this.CutListNo.Name = "CutListNo";
            this.CutListNo.Width = 160;
            // 
            // EmpId
            // 
            this.EmpId.HeaderText = "Emp.";
            this.EmpId.Name = "EmpId";
            this.EmpId.Width = 70;
            // 
            // StationId
            // 
            this.StationId.HeaderText = "Station";
            this.StationId.Name = "StationId";
            // 
            // JobStatus
            // 
            this.JobStatus.HeaderText = "Status";
            this.JobStatus.Name = "JobStatus";
            // 
            // CreatedOn
            // 
            this.CreatedOn.HeaderText = "Created On";
            this.CreatedOn.Name = "CreatedOn";
            this.CreatedOn.Width = 200;
            // 
            // JobScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1080, 700);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.lblStaff);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.dgvJobs);
            this.Controls.Add(this.lblCopyRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "JobScan";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Job List";
            this.Load += new System.EventHandler(this.JobScan_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
