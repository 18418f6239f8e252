/*
 * Prints and previews the stickers as soon as the form loads. The constructor only stores its
 * arguments; Load prints and then hands the same PrintDocument to the preview, which runs the
 * print events a second time. BeginPrint and PrintPage share StickerIndex: each run starts it at
 * 0, and each page draws the row it points to and moves it on until HasMorePages turns false.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using KF_BAL;

namespace MimeTo
{
    /// <summary>
    /// Profile stickers of one order: one sticker per row of the table FunPrint builds (one row per
    /// piece). When shown it prints the stickers on the named printer, copies times, and shows the
    /// same stickers in the preview. FunPrint closes it after printing and leaves it open for
    /// Preview.
    /// </summary>
    public class PFPrint : Form
    {
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.PrintPreviewControl printPreviewControl1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblOrderNo;
        private System.Windows.Forms.Button btnClose;

        private string OrderNbr = "";
        private int NoOfCopies = 1;
        // The sticker layout FunPrint asks for; 2 is the profile sticker, the only one drawn here.
        private int StickerType = 2;
        private string PrinterName = "";
        private DataTable dtStickers;
        // Row of dtStickers drawn on the next page; set back to 0 at the start of every print
        // run, so the printer and the preview each get all stickers.
        private int StickerIndex = 0;

        private System.ComponentModel.IContainer components = null;
        public PFPrint(string OrderNbr, int NoOfCopies, int StickerType, string PrinterName, DataTable dtStickers)
        {
            InitializeComponent();

            this.OrderNbr = OrderNbr;
            this.NoOfCopies = NoOfCopies;
            this.StickerType = StickerType;
            this.PrinterName = PrinterName;
            this.dtStickers = dtStickers;

            // dtStickers must not be null, since its row count is read here, before Load.
            lblOrderNo.Text = "Order No. " + OrderNbr + "   Stickers: " + dtStickers.Rows.Count.ToString() + "   Printer: " + PrinterName;
        }

        private void PFPrint_Load(object sender, EventArgs e)
        {
            try
            {
                printDocument1.DocumentName = "Sticker " + OrderNbr;
                printDocument1.PrinterSettings.PrinterName = PrinterName;
                printDocument1.PrinterSettings.Copies = (short)NoOfCopies;
                // Print runs synchronously, with one PrintPage per row; the
                // StandardPrintController set in InitializeComponent prints without a progress
                // dialog. A failure is shown below and the preview is still set up.
                printDocument1.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show((ex.InnerException ?? ex).Message);
            }
            // Setting Document makes the preview render the pages again through BeginPrint, so the
            // index restarts at 0; the preview reports IsPreview, so its pages stay in Display
            // units.
            printPreviewControl1.Document = printDocument1;
        }

        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            StickerIndex = 0;
        }

        /// <summary>
        /// Draws the sticker of one row as text: customer, address, order, the barcode text, item,
        /// length, pieces, the counter (e.g. 2/5) and the branch footer.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // With an empty table this index throws on the first page; during Print that reaches
            // the catch in Load.
            DataRow dr = dtStickers.Rows[StickerIndex];
            Graphics g = e.Graphics;
            // Laid out in 1/100 inch. The printer page is drawn in points (0.72 of those units),
            // because a Mono printer counts its Display unit as 1/72 inch; the preview stays in
            // Display units, where Mono places text right.
            float k = 1F;
            if (!printDocument1.PrintController.IsPreview)
            {
                g.PageUnit = GraphicsUnit.Point;
                // Example: the left margin of 10 hundredths of an inch becomes 7.2 points, since
                // 0.1 inch times 72 points per inch is 7.2.
                k = 0.72F;
            }
            float x = e.MarginBounds.Left;
            float y = e.MarginBounds.Top;
            float w = e.MarginBounds.Width;
            // Only positions and sizes are scaled by k, because fonts are given in points. On the
            // printer the first line, at top 10 with height 25, becomes a rectangle at 7.2 with
            // height 18.
            RectangleF Line(float top, float height) { return new RectangleF(x * k, top * k, w * k, height * k); }
            StringFormat sfCenter = new StringFormat();
            sfCenter.Alignment = StringAlignment.Center;
            StringFormat sfRight = new StringFormat();
            sfRight.Alignment = StringAlignment.Far;

            using (Font fBold = new Font("Microsoft Sans Serif", 11F, FontStyle.Bold))
            using (Font fText = new Font("Microsoft Sans Serif", 8F))
            using (Font fBarcode = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold))
            using (Font fCount = new Font("Microsoft Sans Serif", 16F, FontStyle.Bold))
            using (Font fFooter = new Font("Microsoft Sans Serif", 6F))
            {
                string RequestedOn = dr["RequestedOn"].ToString();
                DateTime dRequestedOn;
                if (DateTime.TryParse(RequestedOn, out dRequestedOn))
                {
                    // If RequestedOn does not parse in the current culture, the raw text is
                    // printed unchanged.
                    RequestedOn = dRequestedOn.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                }
                // Only an exact, case-sensitive LAVERTON takes the first footer; every other
                // branch, an empty one included, gets the second.
                string FooterAddress = dr["BranchID"].ToString() == "LAVERTON" ? GlobalCompany.StickerFooterAddressLave : GlobalCompany.StickerFooterAddressBays;

                g.DrawString(dr["Name"].ToString(), fBold, Brushes.Black, Line(y, 25));
                y += 25;
                g.DrawString(dr["Address"].ToString(), fText, Brushes.Black, Line(y, 33));
                y += 33;
                g.DrawString("Cust. Order: " + dr["CustomerOrder"].ToString(), fText, Brushes.Black, Line(y, 19));
                // Uses the same rectangle as the line above but aligned right, so the customer
                // order and the request date share one line.
                g.DrawString("Req. On: " + RequestedOn, fText, Brushes.Black, Line(y, 19), sfRight);
                // Each step is the rectangle height plus a small gap. Traced from the top margin
                // of 10, the lines start at 35, 68, 90, 134, 156 and 198, so the footer ends at
                // 215, inside the 240 where the bottom margin begins.
                y += 22;
                g.DrawString(dr["OrderNo"].ToString(), fBarcode, Brushes.Black, Line(y, 42), sfCenter);
                y += 44;
                g.DrawString(dr["InventoryId"].ToString() + "  " + dr["LineDescription"].ToString(), fText, Brushes.Black, Line(y, 19));
                y += 22;
                // Placed 11 below the counter's top so the small text sits beside the lower part
                // of the taller counter on the right.
                g.DrawString("Length: " + dr["Length"].ToString() + "    Pcs: " + dr["Pieces"].ToString(), fText, Brushes.Black, Line(y + 11, 19));
                g.DrawString(dr["RowData"].ToString(), fCount, Brushes.Black, Line(y, 39), sfRight);
                y += 42;
                g.DrawString(dr["BranchID"].ToString() + "  " + FooterAddress, fFooter, Brushes.Black, Line(y, 17));
            }

            StickerIndex++;
            e.HasMorePages = StickerIndex < dtStickers.Rows.Count;
        }

        private void btnClose_Click(object sender, EventArgs e)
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
        /// The paper is 400 by 250 hundredths of an inch, so 4 by 2.5 inches. With 10 on each
        /// margin, MarginBounds is 380 wide and 230 high, and the page layout works inside that
        /// area.
        /// </summary>
        private void InitializeComponent()
        {
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOrderNo = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // printDocument1
            // 
            this.printDocument1.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Sticker", 400, 250);
            this.printDocument1.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(10, 10, 10, 10);
            this.printDocument1.PrintController = new System.Drawing.Printing.StandardPrintController();
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // printPreviewControl1
            // 
            this.printPreviewControl1.AutoZoom = true;
            this.printPreviewControl1.Columns = 3;
            this.printPreviewControl1.Rows = 2;
            this.printPreviewControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.printPreviewControl1.Name = "printPreviewControl1";
            this.printPreviewControl1.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.lblOrderNo);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 50);
            this.panel1.TabIndex = 0;
            // 
            // lblOrderNo
            // 
            this.lblOrderNo.AutoSize = true;
            this.lblOrderNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblOrderNo.ForeColor = System.Drawing.Color.White;
            this.lblOrderNo.Location = new System.Drawing.Point(10, 13);
            this.lblOrderNo.Name = "lblOrderNo";
            this.lblOrderNo.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(79)))), ((int)(((byte)(61)))));
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.White;
            this.btnClose.Location = new System.Drawing.Point(880, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(110, 40);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // PFPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.printPreviewControl1);
            this.Controls.Add(this.panel1);
            this.Name = "PFPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Sticker";
            this.Load += new System.EventHandler(this.PFPrint_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
