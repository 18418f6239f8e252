/*
 * Shows the lines of one order in a read-only grid. The constructor keeps the order number and
 * puts it in the header label. On Load the lines are fetched through a short-lived
 * ProfileStickerOrders instance, and the six fields of each row are copied as text into an unbound
 * grid sized to the row count. Any failure while fetching or copying is shown in a message box,
 * and the grid is left as far as it got.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using KF_BAL;

namespace MimeTo
{
    /// <summary>
    /// "View Order Details": the lines of one order (line, item, description, quantity, pieces,
    /// length) as ProfileStickerOrders.funGridBind_OrderDetails reads them from the ERP.
    /// </summary>
    public class ProfileStickerOrderLine : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.DataGridView dgvOrderLines;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineNbr;
        private System.Windows.Forms.DataGridViewTextBoxColumn InventoryId;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn Quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn Pieces;
        private System.Windows.Forms.DataGridViewTextBoxColumn Length;

        private string OrderNo = "";
        // Kept as the caller passes them; the order screen sends them blank.
        private string PrinterName = "";
        private string PrintRecord = "";
        private string TempPath = "";

        private System.ComponentModel.IContainer components = null;
        public ProfileStickerOrderLine(string OrderNo, string PrinterName, string PrintRecord, string TempPath)
        {
            InitializeComponent();

            this.OrderNo = OrderNo;
            this.PrinterName = PrinterName;
            this.PrintRecord = PrintRecord;
            this.TempPath = TempPath;

            lblOrderNo.Text = "Order No. " + OrderNo;
        }

        private void ProfileStickerOrderLine_Load(object sender, EventArgs e)
        {
            try
            {
                // The order screen's own reader of the order lines; it uses nothing of that form.
                DataTable dt;
                // The ProfileStickerOrders instance is created only to call its reader, and it is
                // disposed right after, so that form is never shown from here.
                using (ProfileStickerOrders orders = new ProfileStickerOrders())
                {
                    dt = orders.funGridBind_OrderDetails(OrderNo);
                }
                // The grid is unbound: setting RowCount first creates the rows that the loop then
                // fills. An empty table leaves the grid with no rows.
                dgvOrderLines.RowCount = dt.Rows.Count;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Cells are addressed by the column Names set in InitializeComponent. A field
                    // missing from the table throws, which the catch below reports, and the rows
                    // stay filled up to that point.
                    dgvOrderLines["LineNbr", i].Value = dt.Rows[i]["LineNbr"].ToString();
                    dgvOrderLines["InventoryId", i].Value = dt.Rows[i]["InventoryId"].ToString();
                    dgvOrderLines["LineDescription", i].Value = dt.Rows[i]["LineDescription"].ToString();
                    dgvOrderLines["Quantity", i].Value = dt.Rows[i]["Quantity"].ToString();
                    dgvOrderLines["Pieces", i].Value = dt.Rows[i]["Pieces"].ToString();
                    dgvOrderLines["Length", i].Value = dt.Rows[i]["Length"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show((ex.InnerException ?? ex).Message);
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
        /// <summary>
        /// The grid, its columns and its cells are read-only, and rows can't be added or deleted,
        /// so the form only displays the lines.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.label1 = new System.Windows.Forms.Label();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.dgvOrderLines = new System.Windows.Forms.DataGridView();
            this.btnExit = new System.Windows.Forms.Button();
            this.LineNbr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InventoryId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Quantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Pieces = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Length = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderLines)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(500, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "Order Details";
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblOrderNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.lblOrderNo.Location = new System.Drawing.Point(14, 55);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.Size = new System.Drawing.Size(500, 30);
            this.lblOrderNo.TabIndex = 1;
            // 
            // dgvOrderLines
            // 
            this.dgvOrderLines.AllowUserToAddRows = false;
            this.dgvOrderLines.AllowUserToDeleteRows = false;
            this.dgvOrderLines.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            this.dgvOrderLines.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvOrderLines.ColumnHeadersHeight = 35;
            this.dgvOrderLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOrderLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LineNbr,
            this.InventoryId,
            this.LineDescription,
            this.Quantity,
            this.Pieces,
            this.Length});
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvOrderLines.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvOrderLines.EnableHeadersVisualStyles = false;
            this.dgvOrderLines.Location = new System.Drawing.Point(12, 95);
            this.dgvOrderLines.MultiSelect = false;
            this.dgvOrderLines.Name = "dgvOrderLines";
            this.dgvOrderLines.ReadOnly = true;
            this.dgvOrderLines.RowHeadersVisible = false;
            this.dgvOrderLines.RowTemplate.Height = 30;
            this.dgvOrderLines.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOrderLines.Size = new System.Drawing.Size(960, 400);
            this.dgvOrderLines.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(79)))), ((int)(((byte)(61)))));
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold);
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(822, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(150, 60);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Close";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // LineNbr
            // 
            this.LineNbr.HeaderText = "Line";
            this.LineNbr.Name = "LineNbr";
            this.LineNbr.ReadOnly = true;
            this.LineNbr.Width = 70;
            // 
            // InventoryId
            // 
            this.InventoryId.HeaderText = "Item";
            this.InventoryId.Name = "InventoryId";
            this.InventoryId.ReadOnly = true;
            this.InventoryId.Width = 170;
            // 
            // LineDescription
            // 
            this.LineDescription.HeaderText = "Description";
            this.LineDescription.Name = "LineDescription";
            this.LineDescription.ReadOnly = true;
            this.LineDescription.Width = 340;
            // 
            // Quantity
            // 
            this.Quantity.HeaderText = "Qty";
            this.Quantity.Name = "Quantity";
            this.Quantity.ReadOnly = true;
            this.Quantity.Width = 120;
            // 
            // Pieces
            // 
            this.Pieces.HeaderText = "Pieces";
            this.Pieces.Name = "Pieces";
            this.Pieces.ReadOnly = true;
            this.Pieces.Width = 120;
            // 
            // Length
            // 
            this.Length.HeaderText = "Length";
            this.Length.Name = "Length";
            this.Length.ReadOnly = true;
            this.Length.Width = 120;
            // 
            // ProfileStickerOrderLine
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(984, 511);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.dgvOrderLines);
            this.Controls.Add(this.lblOrderNo);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfileStickerOrderLine";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "View Order Details";
            this.Load += new System.EventHandler(this.ProfileStickerOrderLine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOrderLines)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
