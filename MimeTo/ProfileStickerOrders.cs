/*
 * Lists sales orders fetched from a REST service and prints one sticker per piece of the selected
 * order. Orders come either as all type SO orders requested for one delivery day or as a single
 * searched order number, and can be narrowed to one plant. Loading runs OrderData or fn_Search,
 * then funGridBind, which adds customer names from the local customer table and passes rows to
 * SalesGridShowing. Printing runs FunPrint, which fetches header and lines through funOrderDetails
 * and funGridBind_OrderDetails, expands lines into piece rows and hands them to PFPrint. The
 * chosen printer is kept in ProfileStickerSetting.xml and in GlobalCompany.PrinterDefaultName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using KF_BAL;
using System.Configuration;
using System.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Myob = KF_BAL.Myob;

namespace MimeTo
{
    /// <summary>
    /// Orders_Load runs once when the form opens; all later work is driven by the Load, Print,
    /// Preview and Find buttons, the search box's Enter key and the grid's right-click menu.
    /// </summary>
    public class ProfileStickerOrders : Form
    {
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnPrinter;
        /// <summary>
        /// Filled from the installed printers in Orders_Load. FunPrint and itemOrderView_Click read
        /// its SelectedItem as the target printer, and btnPrinter_Click saves its text as the
        /// stored default.
        /// </summary>
        public System.Windows.Forms.ComboBox cmboprinters;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnPrintPreview;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Status text written by FunPrint after stickers are sent to the printer; a preview leaves
        /// it unchanged.
        /// </summary>
        private System.Windows.Forms.Label lblprintmsg;
        private System.Windows.Forms.CheckBox chkScanPrintJob;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Holds the number of orders shown, set by funGridBind and again by SalesGridShowing.
        /// </summary>
        private System.Windows.Forms.Label lblTotal;
        /// <summary>
        /// Unbound grid of orders. Rows are created through RowCount and filled cell by cell in
        /// SalesGridShowing, and FunPrint reads the order number from its selected row.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvsalesrecord;
        private System.Windows.Forms.Button btnExit;
        /// <summary>
        /// Delivery day used by OrderData; only its date part goes into the filter.
        /// </summary>
        private System.Windows.Forms.DateTimePicker txtStartDate;
        private System.Windows.Forms.Label lblduedate;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// Plant filter bound to the plant table. Index 0 is the placeholder row inserted by
        /// LoadPlantMaster, and funGridBind treats it as no plant filter.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPlant;
        /// <summary>
        /// Grid columns. Their Name values are the keys used in SalesGridShowing and FunPrint, and
        /// their position in the designer list sets the Cells indexes read by the context-menu
        /// handlers.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SrNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn SchedShipment;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderType;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNbr;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn JobArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderedQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn Status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Plant;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Fills the plant combo from Plant_db after inserting a placeholder row with PlantId "0".
        /// This puts the real plants at index 1 and up, which funGridBind relies on to tell a
        /// chosen plant from none. Any exception is swallowed and leaves the combo unbound.
        /// </summary>
        private void LoadPlantMaster()
        {
            try
            {
                DataTable dt = Plant_db.KF_SP_PlantMaster_Load(1, "");
                DataRow dr = dt.NewRow();
                dr["PlantId"] = "0";
                dr["PlantName"] = "--Select Plant--";
                // Inserting at position 0 makes the placeholder the first item in the list.
                dt.Rows.InsertAt(dr, 0);
                if (dt.Rows.Count > 0)
                {
                    cmbPlant.DataSource = dt;
                    cmbPlant.ValueMember = "PlantId";
                    cmbPlant.DisplayMember = "PlantName";
                    // Preselects a fixed plant id. When that id is in the table, loaded orders are
                    // filtered to that plant until the user picks the placeholder or another
                    // plant.
                    cmbPlant.SelectedValue = "QUAVIZA";
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Designer container released in Dispose; it stays null unless components are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Sets the window title from GlobalCompany.Form_Title and
        /// ProfileStickerGlobalSetup.LocalVerion once the designer layout is built.
        /// </summary>
        public ProfileStickerOrders()
        {
            InitializeComponent();

            //----Set the title text
            this.Text = GlobalCompany.Form_Title + " |  Profile Sticker | " + ProfileStickerGlobalSetup.LocalVerion;
        }

        private void cmboprinters_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns the process working directory, not necessarily the executable's folder. The
        /// settings file is therefore found relative to wherever the program was started from.
        /// </summary>
        public string returnPath()
        {
            string appPath = Environment.CurrentDirectory;
            return appPath;
        }
        /// <summary>
        /// Reads the stored printer name and applies it both to the printer combo and to
        /// GlobalCompany.PrinterDefaultName. The combo is a drop-down list, so setting Text only
        /// selects a printer already among its items; Orders_Load fills the list first for that
        /// reason.
        /// </summary>
        public void ConfigLoad()
        {
            try
            {
                // The settings are opened through OpenExeConfiguration with this path in the
                // working directory. btnPrinter_Click builds the same path, so reading and writing
                // go to the same settings.
                string appPath = returnPath() + "\\ProfileStickerSetting.xml";
                Configuration currentConfig = ConfigurationManager.OpenExeConfiguration(appPath);

                try
                {
                    // When the PrinterName key is absent, the indexer returns null and .Value
                    // throws. The inner empty catch then leaves the combo and the global default
                    // unchanged.
                    string printerName = currentConfig.AppSettings.Settings["PrinterName"].Value.ToString();
                    cmboprinters.Text = printerName;
                    GlobalCompany.PrinterDefaultName = printerName;
                }
                catch
                {
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Saves the chosen printer as the default: the key is removed and added again so only the
        /// new name is kept, the file is saved and appSettings is refreshed. Any failure is
        /// swallowed, and then neither the global default nor the success message is updated.
        /// </summary>
        private void btnPrinter_Click(object sender, EventArgs e)
        {
            try
            {
                // With no printer selected, nothing is written.
                if (cmboprinters.SelectedIndex < 0)
                {
                    MessageBox.Show("Please Select Printer"); return;
                }
                string printerName = cmboprinters.Text;

                //----xml file part
                string appPath = returnPath() + "\\ProfileStickerSetting.xml";
                Configuration currentConfig = ConfigurationManager.OpenExeConfiguration(appPath);
                try
                {
                    // Remove has its own try, so a missing key does not stop the Add that follows.
                    currentConfig.AppSettings.Settings.Remove("PrinterName");
                }
                catch { }
                try
                {
                    currentConfig.AppSettings.Settings.Add("PrinterName", printerName);
                }
                catch { }
                // Minimal mode writes only the settings that changed.
                currentConfig.Save(ConfigurationSaveMode.Minimal);
                // Refreshing appSettings makes later ConfigurationManager.AppSettings reads load
                // the section again from disk instead of using the cached copy.
                ConfigurationManager.RefreshSection("appSettings");

                GlobalCompany.PrinterDefaultName = printerName;
                MessageBox.Show("Set Printer successfully!");
            }
            catch { }
        }
        /// <summary>
        /// The order of steps matters. The date defaults to today, plants are bound and installed
        /// printers are listed, and only then does ConfigLoad select the stored printer among them.
        /// </summary>
        private void Orders_Load(object sender, EventArgs e)
        {
            txtStartDate.Value = DateTime.Now;

            //--Set Default Printer
            LoadPlantMaster();
            // PrinterSettings.InstalledPrinters gives the names of the printers installed on this
            // machine; each one becomes a combo item.
            foreach (String sPrinter in PrinterSettings.InstalledPrinters)
            {
                cmboprinters.Items.Add(sPrinter);
            }
            try
            {
                // ConfigLoad wraps its whole body in try blocks, so this handler is only a second
                // guard.
                ConfigLoad();//----Config.xml
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fetches every type SO order requested on the picked day and binds it through
        /// funGridBind. Errors from the service call, or rethrown by funGridBind, end in the
        /// message box, which shows the inner exception's text when there is one.
        /// </summary>
        public void OrderData(int TypeID)
        {
            try
            {
                using (new CursorWait())
                {

                    // Only the date part of this value is used below.
                    DateTime ddt = txtStartDate.Value;

                    RestServices myRestService = new RestServices(Myob.Settings.AcumaticaBaseUrl, Myob.Settings.UserName, Myob.Settings.Password, Myob.Settings.Company, Myob.Settings.Branch, Myob.Settings.Locale);
                    // OData-style query: order type SO and RequestedOn equal to the picked day
                    // written as year-month-day and URL-encoded. ShipToAddress and ShipToContact
                    // are expanded, and the custom BranchID field is requested because funGridBind
                    // filters plants on it.
                    string searchQuery = "?$filter=OrderType eq 'SO' and RequestedOn eq datetimeoffset'" + WebUtility.UrlEncode(new DateTimeOffset(ddt).ToString("yyyy-MM-dd")) + "' &$expand=ShipToAddress,ShipToContact&$custom=Document.ContactID,Document.UsrACSDeliveryTime,Document.BranchID";
                    string respJSON = myRestService.GetSalesOrderListByCustomer("", searchQuery);
                    // TDispose is called once the response string is in hand; the binding below
                    // works only from that string.
                    myRestService.TDispose();
                    funGridBind(respJSON);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show((ex.InnerException ?? ex).Message);
            }
        }

        /// <summary>
        /// Turns a JSON array of orders into a table, adds each customer's name, sorts by order
        /// number descending, numbers the rows, applies the plant filter and shows the result. The
        /// response must be a JSON array: anything else fails the JArray cast and the exception
        /// goes to the caller. An empty array shows a total of 0 and clears the grid.
        /// </summary>
        public void funGridBind(string ordersJSON)
        {
            try
            {
                // The customer table is loaded once per call, so each order looks up its name in
                // memory.
                DataTable dtCustomer = Customer_db.KF_SP_Customer_Load(1, "", "");

                // JToken.FromObject turns the dynamic result back into a token so it can be cast
                // to JArray and walked element by element.
                dynamic orders = JsonConvert.DeserializeObject(ordersJSON);
                var lst = (JArray)JToken.FromObject(orders);

                // Columns added by name only are text columns, so dates and quantities are stored
                // as strings.
                DataTable dt = new DataTable();
                dt.Columns.Add("OrderType");
                dt.Columns.Add("OrderNbr");
                dt.Columns.Add("Status");
                dt.Columns.Add("Date");
                dt.Columns.Add("RequestedOn");
                dt.Columns.Add("CustomerID");
                dt.Columns.Add("CustomerOrder");
                dt.Columns.Add("OrderedQty");
                dt.Columns.Add("OrderTotal");
                dt.Columns.Add("SrNo");
                dt.Columns.Add("CustName");

                dt.Columns.Add("BranchID");


                int Sr = 1;

                foreach (var curPost in lst)
                {
                    // Each array element is mapped to Myob.RootOrderList, and its fields are read
                    // through their value members.
                    Myob.RootOrderList myDeserializedClass = curPost.ToObject<Myob.RootOrderList>();

                    string OrderType = myDeserializedClass.OrderType.value;
                    string OrderNbr = myDeserializedClass.OrderNbr.value;
                    string Status = myDeserializedClass.Status.value;
                    DateTime Date = myDeserializedClass.Date.value;
                    DateTime RequestedOn = myDeserializedClass.RequestedOn.value;
                    string CustomerID = myDeserializedClass.CustomerID.value;
                    string CustomerOrder = myDeserializedClass.CustomerOrder.value;

                    double TaxTotal = myDeserializedClass.TaxTotal.value;
                    double OrderTotal = myDeserializedClass.OrderTotal.value;
                    double VATTaxableTotal = myDeserializedClass.VATTaxableTotal.value;
                    double OrderedQty = myDeserializedClass.OrderedQty.value;


                    // BranchID comes from the custom Document fields requested in the query; it is
                    // the value the plant filter matches.
                    string BranchID = myDeserializedClass.custom.Document.BranchID.value;

                    //-----Insert Datatable
                    DataRow dr = dt.NewRow();
                    dr["OrderType"] = OrderType;
                    dr["OrderNbr"] = OrderNbr;
                    dr["Status"] = Status;
                    dr["Date"] = Date;
                    dr["RequestedOn"] = RequestedOn;
                    dr["CustomerID"] = CustomerID;
                    dr["CustomerOrder"] = CustomerOrder;

                    dr["OrderedQty"] = OrderedQty;
                    dr["OrderTotal"] = OrderTotal;

                    dr["BranchID"] = BranchID;



                    // Customer names are matched on the trimmed customer id. When no customer row
                    // matches, CustName stays empty and the grid shows "id - ".
                    DataRow[] Customerdr = dtCustomer.Select("CustomerId='" + CustomerID.Trim() + "'");
                    if (Customerdr.Length > 0)
                    {
                        DataTable dtCust = Customerdr.CopyToDataTable();
                        string CustName = dtCust.Rows[0]["CustomerName"].ToString();
                        dr["CustName"] = CustName;
                    }

                    dt.Rows.Add(dr);
                }

                //Order by Order Nbr descending
                DataView dataView = dt.DefaultView;
                // OrderNbr is a text column, so the sort compares strings. In descending order
                // "SO9" comes before "SO10" because '9' sorts after '1'.
                dataView.Sort = "OrderNbr DESC";
                DataTable dt1 = dataView.ToTable();
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // Serial numbers 1, 2, 3 and so on follow the sorted order.
                    dt1.Rows[i]["SrNo"] = Sr++;
                }

                //Check out the data
                if (dt1.Rows.Count > 0)
                {
                    // Index 0 is the placeholder, so only a real plant, at index 1 or higher,
                    // turns the filter on.
                    if (cmbPlant.SelectedIndex > 0)
                    {
                        string plantid = cmbPlant.SelectedValue.ToString();
                        //Check out the data
                        DataRow[] plantDr = dt1.Select("BranchID='" + plantid + "'");
                        if (plantDr.Length > 0)
                        {
                            DataTable dt21 = plantDr.CopyToDataTable();
                            // The total shows the count after the plant filter.
                            lblTotal.Text = dt21.Rows.Count.ToString();
                            SalesGridShowing(dt21);
                        }
                        else
                        {
                            lblTotal.Text = "0";
                            // The grid is unbound, so clearing its rows is how it is emptied.
                            dgvsalesrecord.Rows.Clear();
                        }
                    }
                    else
                    {
                        lblTotal.Text = dt1.Rows.Count.ToString();
                        SalesGridShowing(dt1);
                    }
                }
                else
                {
                    lblTotal.Text = "0";
                    dgvsalesrecord.Rows.Clear();
                }
            }
            catch (Exception)
            {

                // Rethrown: OrderData and fn_Search show the message.
                throw;
            }

        }
        //------------------------------------------------
        #region Gridview Paging And Filing


        public void SalesGridShowing(DataTable tbl)
        {
            // Sizes the unbound grid to the table and fills each cell by column Name, numbering
            // rows again from 1. Any error, such as a renamed column or an unparseable
            // RequestedOn, is swallowed and leaves the remaining rows blank.
            try
            {
                // Automatic column generation is off because the grid keeps only its designer
                // columns and is filled by hand.
                dgvsalesrecord.AutoGenerateColumns = false;
                // Setting RowCount adds or removes rows so the grid holds one row per table row
                // before any cell is written.
                dgvsalesrecord.RowCount = tbl.Rows.Count;
                lblTotal.Text = tbl.Rows.Count.ToString();

                int SrNo = 1;
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    dgvsalesrecord["SrNo", i].Value = SrNo++;
                    // RequestedOn was stored as text in funGridBind. It is parsed back here with
                    // the current culture and shown as day-month-year.
                    DateTime dDate = Convert.ToDateTime(tbl.Rows[i]["RequestedOn"].ToString());
                    dgvsalesrecord["SchedShipment", i].Value = dDate.ToString("dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);
                    dgvsalesrecord["OrderType", i].Value = tbl.Rows[i]["OrderType"].ToString();
                    dgvsalesrecord["OrderNbr", i].Value = tbl.Rows[i]["OrderNbr"].ToString();
                    // The customer cell joins id and name, for example "C01 - Name"; without a
                    // matched name it reads "C01 - ".
                    dgvsalesrecord["CustomerName", i].Value = tbl.Rows[i]["CustomerID"].ToString() + " - " + tbl.Rows[i]["CustName"].ToString();
                    dgvsalesrecord["JobArea", i].Value = "";
                    dgvsalesrecord["OrderedQty", i].Value = tbl.Rows[i]["OrderedQty"].ToString();
                    dgvsalesrecord["Status", i].Value = tbl.Rows[i]["Status"].ToString();
                    dgvsalesrecord["CustomerOrder", i].Value = tbl.Rows[i]["CustomerOrder"].ToString();
                    // The Plant column shows the BranchID that the plant filter compares against.
                    dgvsalesrecord["Plant", i].Value = tbl.Rows[i]["BranchID"].ToString();
                }
            }
            catch
            {
            }
        }

        #endregion
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads orders for the picked day; OrderData also opens its own CursorWait.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            using (new CursorWait())
            {
                OrderData(1);

            }
        }

        /// <summary>
        /// Prints the selected order's stickers through FunPrint with its default Preview of 0.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            using (new CursorWait())
            {
                FunPrint();
            }
        }
        /// <summary>
        /// Does the same work as printing, but FunPrint(1) leaves the sticker form open as a
        /// preview.
        /// </summary>
        private void btnPrintPreview_Click(object sender, EventArgs e)
        {
            using (new CursorWait())
            {
                FunPrint(1);
            }
        }

        /// <summary>
        /// Builds the sticker table for the selected grid row and hands it to PFPrint; Preview 0
        /// prints and any other value previews. Each order needs two service calls, one for the
        /// header and one for the lines. Every exception, including service failures, is swallowed
        /// by the final empty catch with no message.
        /// </summary>
        public void FunPrint(int Preview = 0)
        {
            try
            {
                using (new CursorWait())
                {

                    // A printer is required even for preview, because its name is passed to
                    // PFPrint.
                    if (cmboprinters.SelectedItem == null || cmboprinters.SelectedItem.ToString() == "")
                    {
                        MessageBox.Show("Please Select a Printer!"); return;
                    }


                    // MultiSelect is off and selection covers full rows, so SelectedRows holds at
                    // most one row and the loops below handle one order.
                    if (dgvsalesrecord.Rows.Count > 0)
                    {
                        if (dgvsalesrecord.CurrentRow.Index != -1)
                        {
                            string Printval = "";
                            int cntRecordPrints = 0;
                            // The first pass only counts selected rows with a non-empty order
                            // number. An empty selection then gets a message instead of a silent
                            // return.
                            foreach (DataGridViewRow rows in dgvsalesrecord.SelectedRows)
                            {
                                string SingleOrder = rows.Cells["OrderNbr"].Value.ToString();
                                if (SingleOrder != null && SingleOrder != "")
                                {
                                    Printval = Printval + SingleOrder + ",";
                                    cntRecordPrints++;
                                }

                            }

                            if (cntRecordPrints > 0)
                            {
                                int totalCnt = 0;
                                // The second pass does the actual work for each counted row.
                                foreach (DataGridViewRow rows in dgvsalesrecord.SelectedRows)
                                {
                                    string SingleOrder = rows.Cells["OrderNbr"].Value.ToString();
                                    if (SingleOrder != null && SingleOrder != "")
                                    {
                                        string sPrinterName = cmboprinters.SelectedItem.ToString();
                                        // Each sticker set is sent as a single copy.
                                        int noOfCopies = 1;

                                        using (new CursorWait())
                                        {
                                            #region ==== get Data set ===

                                            //Header
                                            string OrderNbr = SingleOrder;
                                            if (OrderNbr != "")
                                            {
                                                DataTable dtHeader = new DataTable();
                                                // Header fields come from funOrderDetails as a
                                                // one-row table; its exceptions reach the empty
                                                // catch at the end.
                                                dtHeader = funOrderDetails(OrderNbr);

                                                //Details
                                                DataTable dtDetails = new DataTable();
                                                // Line fields come from funGridBind_OrderDetails,
                                                // one row per order line.
                                                dtDetails = funGridBind_OrderDetails(OrderNbr);

                                                // When either table is empty, the message box shows
                                                // and the method returns, skipping any later
                                                // selected rows.
                                                if (dtHeader.Rows.Count > 0 && dtDetails.Rows.Count > 0)
                                                {
                                                    #region === Merge Header and Details data ====

                                                    // The merged table repeats the header values on
                                                    // every line row, so each sticker carries both.
                                                    DataTable dtMerged = new DataTable();
                                                    dtMerged.Columns.Add("OrderType");
                                                    dtMerged.Columns.Add("Seqno");
                                                    dtMerged.Columns.Add("OrderNo");
                                                    dtMerged.Columns.Add("CustomerID");
                                                    dtMerged.Columns.Add("Name");
                                                    dtMerged.Columns.Add("OrderDate");
                                                    dtMerged.Columns.Add("RequestedOn");
                                                    dtMerged.Columns.Add("CustomerOrder");
                                                    dtMerged.Columns.Add("OrderedQty");
                                                    dtMerged.Columns.Add("Status");
                                                    dtMerged.Columns.Add("Address");
                                                    dtMerged.Columns.Add("BranchID");

                                                    dtMerged.Columns.Add("LineNbr");
                                                    dtMerged.Columns.Add("InventoryId");
                                                    dtMerged.Columns.Add("LineDescription");
                                                    dtMerged.Columns.Add("LineQty");
                                                    dtMerged.Columns.Add("Pieces");
                                                    dtMerged.Columns.Add("Length");
                                                    dtMerged.Columns.Add("TotalPieces");

                                                    #region --Header-Details Values-

                                                    //Header
                                                    string OrderType = dtHeader.Rows[0]["OrderType"].ToString();
                                                    string Seqno = dtHeader.Rows[0]["Seqno"].ToString();
                                                    string OrderNo = dtHeader.Rows[0]["OrderNo"].ToString();
                                                    string CustomerID = dtHeader.Rows[0]["CustomerID"].ToString();
                                                    string Name = dtHeader.Rows[0]["Name"].ToString();
                                                    string OrderDate = dtHeader.Rows[0]["OrderDate"].ToString();
                                                    string RequestedOn = dtHeader.Rows[0]["RequestedOn"].ToString();
                                                    string CustomerOrder = dtHeader.Rows[0]["CustomerOrder"].ToString();
                                                    string OrderedQty = dtHeader.Rows[0]["OrderedQty"].ToString();
                                                    string Status = dtHeader.Rows[0]["Status"].ToString();
                                                    string Address = dtHeader.Rows[0]["Address"].ToString();
                                                    string BranchID = dtHeader.Rows[0]["BranchID"].ToString();



                                                    // Adds up the pieces of all lines with
                                                    // double.TryParse, so blank or non-numeric values
                                                    // count as 0. Lines with 2 and 3 pieces give 5,
                                                    // which is stored in TotalPieces on every row.
                                                    double ttlPcs = 0;
                                                    for (int k = 0; k < dtDetails.Rows.Count; k++)
                                                    {
                                                        string Pieces = dtDetails.Rows[k]["Pieces"].ToString();

                                                        double npieces = 0;
                                                        double.TryParse(Pieces, out npieces);

                                                        ttlPcs = ttlPcs + npieces;
                                                    }

                                                    #endregion

                                                    int cnt1 = 0;
                                                    for (int j = 0; j < dtDetails.Rows.Count; j++)
                                                    {
                                                        //Details
                                                        string LineNbr = dtDetails.Rows[j]["LineNbr"].ToString();
                                                        string InventoryId = dtDetails.Rows[j]["InventoryId"].ToString();
                                                        string LineDescription = dtDetails.Rows[j]["LineDescription"].ToString();
                                                        string LineQty = dtDetails.Rows[j]["Quantity"].ToString();
                                                        string Pieces = dtDetails.Rows[j]["Pieces"].ToString();
                                                        string Length = dtDetails.Rows[j]["Length"].ToString();


                                                        // Lines whose pieces value is blank are left out of
                                                        // the stickers entirely.
                                                        if (Pieces != null && Pieces != "")
                                                        {
                                                            //Padding 000
                                                            int LineNbr3d = 0;
                                                            // A non-numeric line number parses as 0 and so
                                                            // becomes "000".
                                                            int.TryParse(LineNbr, out LineNbr3d);

                                                            //Inser Rows
                                                            DataRow dr = dtMerged.NewRow();
                                                            dr["OrderType"] = OrderType;
                                                            dr["Seqno"] = Seqno;
                                                            dr["OrderNo"] = "*" + Seqno + LineNbr3d.ToString("000") + "*";
                                                            dr["CustomerID"] = CustomerID;
                                                            dr["Name"] = Name;
                                                            dr["OrderDate"] = OrderDate;
                                                            dr["RequestedOn"] = RequestedOn;
                                                            dr["CustomerOrder"] = CustomerOrder;
                                                            dr["OrderedQty"] = OrderedQty;
                                                            dr["Status"] = Status;
                                                            dr["Address"] = Address;

                                                            dr["LineNbr"] = LineNbr;
                                                            dr["InventoryId"] = InventoryId;
                                                            dr["LineDescription"] = LineDescription;
                                                            dr["LineQty"] = LineQty;
                                                            dr["Pieces"] = Pieces;
                                                            dr["Length"] = Length;
                                                            dr["TotalPieces"] = ttlPcs;
                                                            dr["BranchID"] = BranchID;

                                                            // Inserting at the running count appends the rows in
                                                            // line order.
                                                            dtMerged.Rows.InsertAt(dr, cnt1);
                                                            cnt1++;
                                                        }
                                                    }
                                                    #endregion


                                                    #region ==For Row Data Count==

                                                    // The sticker count parses each line's pieces as
                                                    // decimal and converts it to int. Convert.ToInt32
                                                    // rounds halves to even, so "2.5" counts 2 and "3.5"
                                                    // counts 4, while TotalPieces above keeps 2.5. A
                                                    // non-numeric pieces value throws here and ends the
                                                    // whole print through the empty catch.
                                                    int ttlCnt = 0;
                                                    for (int k = 0; k < dtMerged.Rows.Count; k++)
                                                    {
                                                        int piecesint = 0;
                                                        string sttlval = dtMerged.Rows[k]["Pieces"].ToString();

                                                        decimal dettlval = decimal.Parse(sttlval);
                                                        piecesint = Convert.ToInt32(dettlval);

                                                        ttlCnt = ttlCnt + piecesint;
                                                    }

                                                    #endregion ==For Row Data Count==

                                                    #region ==Explode row into peice quantities==

                                                    int cntr = 0;
                                                    // RowData is added before Clone so that the piece
                                                    // table gets the column too.
                                                    dtMerged.Columns.Add("RowData");
                                                    // Clone copies the columns without any rows.
                                                    DataTable dtnew = dtMerged.Clone();

                                                    int cnt = 0;
                                                    for (int j = 0; j < dtMerged.Rows.Count; j++)
                                                    {
                                                        //Data
                                                        //Header
                                                        string Seqno1 = dtMerged.Rows[j]["Seqno"].ToString();
                                                        string OrderNo1 = dtMerged.Rows[j]["OrderNo"].ToString();
                                                        string OrderType1 = dtMerged.Rows[j]["OrderType"].ToString();
                                                        string CustomerID1 = dtMerged.Rows[j]["CustomerID"].ToString();
                                                        string Name1 = dtMerged.Rows[j]["Name"].ToString();
                                                        string OrderDate1 = dtMerged.Rows[j]["OrderDate"].ToString();
                                                        string RequestedOn1 = dtMerged.Rows[j]["RequestedOn"].ToString();
                                                        string CustomerOrder1 = dtMerged.Rows[j]["CustomerOrder"].ToString();
                                                        string OrderedQty1 = dtMerged.Rows[j]["OrderedQty"].ToString();
                                                        string Address1 = dtMerged.Rows[j]["Address"].ToString();
                                                        string BranchID1 = dtMerged.Rows[j]["BranchID"].ToString();
                                                        //Details
                                                        string Pieces1 = dtMerged.Rows[j]["Pieces"].ToString();
                                                        string Length1 = dtMerged.Rows[j]["Length"].ToString();
                                                        string LineNbr = dtMerged.Rows[j]["LineNbr"].ToString();
                                                        string InventoryId = dtMerged.Rows[j]["InventoryId"].ToString();
                                                        string LineDescription = dtMerged.Rows[j]["LineDescription"].ToString();
                                                        string LineQty = dtMerged.Rows[j]["LineQty"].ToString();
                                                        string TotalPieces = dtMerged.Rows[j]["TotalPieces"].ToString();
                                                        string RowData = dtMerged.Rows[j]["RowData"].ToString();
                                                        string Status1 = dtMerged.Rows[j]["Status"].ToString();

                                                        string FromBarcode = dtMerged.Rows[j]["LineNbr"].ToString();

                                                        int NoofPieces = 0;

                                                        string sNoofPieces = dtMerged.Rows[j]["Pieces"].ToString();

                                                        decimal dNoofPieces = decimal.Parse(sNoofPieces);
                                                        // The same rounding as the sticker count is used, so
                                                        // the rows produced add up to ttlCnt. A count of 0
                                                        // or less yields no rows for that line.
                                                        NoofPieces = Convert.ToInt32(dNoofPieces);

                                                        //Pieces Rows
                                                        for (int i = 1; i <= NoofPieces; i++)
                                                        {
                                                            // cntr runs across all lines and gives RowData as
                                                            // "n/total". With lines of 2 and 3 pieces, the
                                                            // stickers read 1/5 and 2/5, then 3/5, 4/5 and 5/5.
                                                            cntr++;
                                                            DataRow dr = dtnew.NewRow();
                                                            dr["OrderType"] = OrderType1;
                                                            dr["Seqno"] = Seqno1;
                                                            dr["OrderNo"] = OrderNo1;
                                                            dr["CustomerID"] = CustomerID1;
                                                            dr["Name"] = Name1;
                                                            dr["OrderDate"] = OrderDate1;
                                                            dr["RequestedOn"] = RequestedOn1;
                                                            dr["CustomerOrder"] = CustomerOrder1;
                                                            dr["OrderedQty"] = OrderedQty1;
                                                            dr["Status"] = Status1;
                                                            dr["Address"] = Address1;
                                                            dr["BranchID"] = BranchID1;

                                                            dr["LineNbr"] = LineNbr;
                                                            dr["InventoryId"] = InventoryId;
                                                            dr["LineDescription"] = LineDescription;
                                                            dr["LineQty"] = LineQty;
                                                            dr["Pieces"] = Pieces1;
                                                            dr["Length"] = Length1;
                                                            dr["TotalPieces"] = TotalPieces;
                                                            dr["RowData"] = cntr.ToString() + "/" + ttlCnt.ToString();
                                                            dtnew.Rows.InsertAt(dr, cnt++);
                                                        }
                                                    }
                                                    #endregion ==Explode row into peice quantities==
                                                    // If every line had zero pieces, no sticker rows
                                                    // exist and the not-found message is shown.
                                                    if (dtnew.Rows.Count > 0)
                                                    {
                                                        using (new CursorWait())
                                                        {
                                                            // PFPrint receives the order number, one copy, the
                                                            // printer name and the piece table.
                                                            PFPrint Data = new PFPrint(OrderNbr, noOfCopies, 2, sPrinterName, dtnew);
                                                            // The print path shows the form, hides it
                                                            // and closes it straight away. Preview leaves it
                                                            // open for the user.
                                                            if (Preview == 0)
                                                            {
                                                                Data.Show();
                                                                // The count added is the number of merged lines for
                                                                // this order, not the number of piece stickers.
                                                                totalCnt = totalCnt + dtMerged.Rows.Count;
                                                                lblprintmsg.Text = totalCnt.ToString() + " Order(s) Sticker sent " + cmboprinters.SelectedItem.ToString() + " for printing ! ";
                                                                Data.Hide();
                                                                Data.Close();
                                                            }
                                                            else
                                                            {
                                                                Data.Show();
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        MessageBox.Show("Data not found of Order or Order Items, Please try again.", "Information!");
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    MessageBox.Show("Data not found of Order or Order Items, Please try again.", "Information!");
                                                    return;
                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                }
                                // Selection is cleared after the loop, so printing again needs a
                                // fresh selection.
                                dgvsalesrecord.ClearSelection();
                                if (Preview == 0)
                                {
                                    // After printing, this text replaces the per-order message set
                                    // inside the loop.
                                    lblprintmsg.Text = totalCnt.ToString() + " Order(s) sent " + cmboprinters.SelectedItem.ToString() + " for printing ! ";
                                }
                            }
                            else
                            {
                                MessageBox.Show("Please select a Order(s)! ", "Information!");
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fetches one order by number with its ship-to address and returns a one-row header table.
        /// The REST call sits outside the try, so its failures go straight to FunPrint, and
        /// failures inside the try are rethrown. Seqno holds the plain order number and OrderNo the
        /// same number wrapped in asterisks.
        /// </summary>
        public DataTable funOrderDetails(string OrderNo)
        {
            DataTable dt = new DataTable();

            RestServices myRestService = new RestServices(Myob.Settings.AcumaticaBaseUrl, Myob.Settings.UserName, Myob.Settings.Password, Myob.Settings.Company, Myob.Settings.Branch, Myob.Settings.Locale);
            // The path /SO/{number} addresses a single order of type SO. The same custom Document
            // fields as in the list query supply BranchID.
            string searchQuery = "/SO/" + OrderNo + "?$expand=ShipToAddress&$custom=Document.ContactID,Document.UsrACSDeliveryTime,Document.BranchID";
            string respJSON = myRestService.GetSalesOrderListByCustomer("", searchQuery);
            myRestService.TDispose();

            try
            {
                Myob.RootOrderSingle myDeserializedClass = JsonConvert.DeserializeObject<Myob.RootOrderSingle>(respJSON);

                dt.Columns.Add("OrderType");
                dt.Columns.Add("Seqno");
                dt.Columns.Add("OrderNo");
                dt.Columns.Add("CustomerID");
                dt.Columns.Add("Name");
                dt.Columns.Add("OrderDate");
                dt.Columns.Add("RequestedOn");
                dt.Columns.Add("CustomerOrder");
                dt.Columns.Add("OrderedQty");
                dt.Columns.Add("Status");
                dt.Columns.Add("Address");

                dt.Columns.Add("BranchID");

                string OrderType = myDeserializedClass.OrderType.value;
                string OrderNbr = myDeserializedClass.OrderNbr.value;
                string Status = myDeserializedClass.Status.value;
                DateTime Date = myDeserializedClass.Date.value;
                DateTime RequestedOn = myDeserializedClass.RequestedOn.value;
                string CustomerID = myDeserializedClass.CustomerID.value;
                string CustomerOrder = myDeserializedClass.CustomerOrder.value;

                double OrderedQty = myDeserializedClass.OrderedQty.value;

                string BranchID = myDeserializedClass.custom.Document.BranchID.value;

                Myob.ShipToAddress myDesAddress = myDeserializedClass.ShipToAddress;
                string AddressLine1 = myDesAddress.AddressLine1.value;
                string AddressLine2 = myDesAddress.AddressLine2.value;
                string City = myDesAddress.City.value;
                string Country = myDesAddress.Country.value;
                string PostalCode = myDesAddress.PostalCode.value;
                string State = myDesAddress.State.value;

                string Address = "";
                if (Address == "")
                {
                    Address = AddressLine1;
                }

                if (AddressLine2 != "")
                {
                    Address = Address + " " + AddressLine2;
                }
                if (City != "")
                {
                    Address = Address + ", " + City;
                }
                if (State != "")
                {
                    Address = Address + ", " + State;
                }
                if (PostalCode != "")
                {
                    Address = Address + ", " + PostalCode;
                }

                string CustomerName = "";
                // The name comes from KFWApp_db by trimmed customer id; when no row matches, Name
                // stays empty.
                DataTable dtCustomer = KFWApp_db.KF_SP_Customer_Load(2, CustomerID.Trim(), "");
                if (dtCustomer.Rows.Count > 0)
                {
                    CustomerName = dtCustomer.Rows[0]["CustomerName"].ToString();
                }

                //-----Insert Datatable
                DataRow dr = dt.NewRow();
                dr["OrderType"] = OrderType;
                dr["Seqno"] = OrderNbr;
                dr["OrderNo"] = "*" + OrderNbr + "*";
                dr["CustomerID"] = CustomerID;
                dr["Name"] = CustomerName;
                dr["OrderDate"] = Date;
                dr["RequestedOn"] = RequestedOn;
                dr["CustomerOrder"] = CustomerOrder;
                dr["OrderedQty"] = OrderedQty;
                dr["Status"] = Status;
                dr["Address"] = Address;
                dr["BranchID"] = BranchID;

                dt.Rows.Add(dr);
            }
            catch (Exception)
            {
                // Rethrowing keeps the original stack trace, and FunPrint's catch receives the
                // exception.
                throw;
            }
            return dt;
        }
        /// <summary>
        /// Fetches the order's lines with their custom pieces and length fields and returns them as
        /// text columns, one row per line in the order the service returns them. There is no try,
        /// so a failed call or a null Details list throws into FunPrint.
        /// </summary>
        public DataTable funGridBind_OrderDetails(string OrderNo)
        {
            RestServices myRestService = new RestServices(Myob.Settings.AcumaticaBaseUrl, Myob.Settings.UserName, Myob.Settings.Password, Myob.Settings.Company, Myob.Settings.Branch, Myob.Settings.Locale);
            // Details are expanded, and the custom UsrACSNoOfPeices and UsrACSLength fields on
            // each transaction supply Pieces and Length.
            string searchQuery = "SO/" + OrderNo + "?$expand=Details&$custom=Details/Transactions.UsrACSNoOfPeices,Details/Transactions.UsrACSLength";

            string respJSON = myRestService.GetSalesOrderListByCustomer("", searchQuery);
            myRestService.TDispose();

            DataTable dt = new DataTable();
            dt.Columns.Add("OrderNbr");
            dt.Columns.Add("LineNbr");
            dt.Columns.Add("InventoryId");
            dt.Columns.Add("LineDescription");
            dt.Columns.Add("Pieces");
            dt.Columns.Add("Length");
            dt.Columns.Add("Quantity");

            Myob.Root_OrderDetails myDeserializedClass = JsonConvert.DeserializeObject<Myob.Root_OrderDetails>(respJSON);

            //Master Info
            string OrderNbr = myDeserializedClass.OrderNbr.value;

            List<Myob.DetailOrderItem> myDetails = myDeserializedClass.Details;

            //Child Table
            int Sr = 0;
            foreach (Myob.DetailOrderItem dItem in myDetails)
            {
                // The numeric line number goes into a text column; FunPrint parses it back for the
                // three-digit suffix.
                int LineNbr = dItem.LineNbr.value;
                string InventoryID = dItem.InventoryID.value;
                string LineDescription = dItem.LineDescription.value;
                double OrderQty = dItem.OrderQty.value;
                string Pieces = dItem.custom.Transactions.UsrACSNoOfPeices.value;
                string Length = dItem.custom.Transactions.UsrACSLength.value;

                DataRow dr = dt.NewRow();
                dr["OrderNbr"] = OrderNbr;
                dr["LineNbr"] = LineNbr;
                dr["InventoryId"] = InventoryID;
                dr["LineDescription"] = LineDescription;
                dr["Quantity"] = OrderQty;
                dr["Pieces"] = Pieces;
                dr["Length"] = Length;

                // Inserting at Sr, which grows by one each time, keeps the service's line order.
                dt.Rows.InsertAt(dr, Sr);
                Sr++;
            }
            return dt;
        }

        //---Search 
        private void btnSearch_Click(object sender, EventArgs e)
        {
            fn_Search();
        }
        /// <summary>
        /// Searches for one order number typed into txtSearch and binds the result through
        /// funGridBind. The plant filter still applies, so if the chosen plant differs from the
        /// order's branch the total reads 0. The delivery date is not part of this query.
        /// </summary>
        public void fn_Search()
        {
            using (new CursorWait())
            {
                try
                {
                    string CellValue = txtSearch.Text.Trim();
                    // "~" and "@" are stripped, and the cleaned text is written back to the box.
                    CellValue = CellValue.Replace("~", "");
                    CellValue = CellValue.Replace("@", "");
                    txtSearch.Text = CellValue;

                    string OrderNbr = txtSearch.Text.Trim();
                    // An empty search does nothing and leaves the grid as it was.
                    if (OrderNbr != "")
                    {
                        RestServices myRestService = new RestServices(Myob.Settings.AcumaticaBaseUrl, Myob.Settings.UserName, Myob.Settings.Password, Myob.Settings.Company, Myob.Settings.Branch, Myob.Settings.Locale);
                        // Single quotes are doubled so the number stays one quoted literal in the
                        // filter; for example O'1 becomes O''1.
                        string searchQuery = "/?$filter=OrderNbr eq '" + OrderNbr.Replace("'", "''") + "'&$custom=Document.ContactID,Document.UsrACSDeliveryTime,Document.BranchID";
                        string respJSON = myRestService.GetSalesOrderListByCustomer("", searchQuery);
                        myRestService.TDispose();
                        funGridBind(respJSON);
                    }
                }
                catch (Exception ex)
                {

                    // Shown here, as OrderData does, since btnSearch_Click and
                    // txtSearch_KeyPress have no catch of their own.
                    MessageBox.Show((ex.InnerException ?? ex).Message);
                }
            }
        }

        /// <summary>
        /// A right-click over the grid shows a one-item menu whose entry opens the order's lines. A
        /// right-click does not move the current row, so the menu acts on the row last selected
        /// with the left button. Errors are swallowed.
        /// </summary>
        private void dgvsalesrecord_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (dgvsalesrecord.Rows.Count > 0)
                {

                    if (e.Button == MouseButtons.Right)
                    {
                        int selectedrow = -1;
                        string OrderNo = "";
                        if (dgvsalesrecord.CurrentRow.Index != (selectedrow))
                        {
                            selectedrow = dgvsalesrecord.CurrentRow.Index;

                            // Cells[1] is the scheduled-shipment column by its position in the
                            // designer's column list.
                            if (dgvsalesrecord.Rows[selectedrow].Cells[1].Value != null && dgvsalesrecord.Rows[selectedrow].Cells[1].Value.ToString() != "")
                            {
                                OrderNo = dgvsalesrecord.Rows[selectedrow].Cells[1].Value.ToString();
                            }

                            //Create Context Menu
                            ContextMenu m = new ContextMenu();

                            //Add Menus
                            MenuItem itemOrderView = m.MenuItems.Add("View Order Details");
                            // A new menu and a new handler are created on each right-click.
                            itemOrderView.Click += new EventHandler(itemOrderView_Click);

                            //Show Menus
                            m.Show(dgvsalesrecord, dgvsalesrecord.PointToClient(Cursor.Position));
                        }
                    }
                }
            }
            catch
            { }

        }
        /// <summary>
        /// Opens ProfileStickerOrderLine as a modal dialog for the current row's order. It passes
        /// the selected printer name, or an empty string when none is selected, plus empty print
        /// record and temp path values. Errors are swallowed.
        /// </summary>
        void itemOrderView_Click(object sender, EventArgs e)
        {
            using (new CursorWait())
            {
                if (dgvsalesrecord.Rows.Count > 0)
                {
                using (new CursorWait())
                {
                    try
                    {
                        int selectedrow = -1;
                        string OrderNo = "";
                        if (dgvsalesrecord.CurrentRow.Index != (selectedrow))
                        {
                            selectedrow = dgvsalesrecord.CurrentRow.Index;

                            if (dgvsalesrecord.Rows[selectedrow].Cells[1].Value != null && dgvsalesrecord.Rows[selectedrow].Cells[1].Value != "")
                            {

                                // Cells[3] is the OrderNbr column by its position in the
                                // designer's column list. Reordering columns there changes what is
                                // read here; a user dragging columns on screen does not.
                                OrderNo = dgvsalesrecord.Rows[selectedrow].Cells[3].Value.ToString();
                                string sPrinterName = "";
                                string tempPath = "", printRecord = "";

                                // print preview value posting as blank not needed any value..
                                if (cmboprinters.SelectedItem == null || cmboprinters.SelectedItem.ToString() == "")
                                {
                                }
                                else
                                {
                                    sPrinterName = cmboprinters.SelectedItem.ToString();
                                }

                                ProfileStickerOrderLine dataobj = new ProfileStickerOrderLine(OrderNo, sPrinterName, printRecord, tempPath);
                                // ShowDialog blocks until the dialog closes. Dispose then releases
                                // it, because a form shown modally is not disposed when it closes.
                                dataobj.ShowDialog();
                                dataobj.Dispose();


                            }
                        }

                    }
                    catch
                    {
                    }
                }
                }
            }
        }

        /// <summary>
        /// Pressing Enter in the search box runs the same search as the Find button.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                using (new CursorWait())
                {
                    fn_Search();
                }
            }
        }
        #region System CLass

        /// <summary>
        /// Shows a busy cursor for the span of a using block. Dispose always sets the default
        /// cursor and clears Application.UseWaitCursor instead of restoring the earlier values.
        /// When blocks nest, as in btnLoad_Click and OrderData, the first inner block to end resets
        /// the cursor for the rest.
        /// </summary>
        public class CursorWait : IDisposable
        {
            /// <summary>
            /// appStarting picks the AppStarting cursor instead of the wait cursor;
            /// applicationCursor also turns on the wait cursor for every open form.
            /// </summary>
            public CursorWait(bool appStarting = false, bool applicationCursor = false)
            {
                // Wait
                Cursor.Current = appStarting ? Cursors.AppStarting : Cursors.WaitCursor;
                if (applicationCursor) Application.UseWaitCursor = true;
            }

            public void Dispose()
            {
                // Reset
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
        }
        #endregion
        /// <summary>
        /// Releases the component container when disposing, then lets the base form release itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and lays out every control and wires the event handlers. The grid's column Names
        /// set here are the keys used in SalesGridShowing and FunPrint, and the column order fixes
        /// the Cells indexes used by the context-menu handlers. MultiSelect off with full-row
        /// selection limits SelectedRows to one row, and txtSearch.MaxLength caps search input at
        /// 10 characters.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfileStickerOrders));
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnPrinter = new System.Windows.Forms.Button();
            this.cmboprinters = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtStartDate = new System.Windows.Forms.DateTimePicker();
            this.lblduedate = new System.Windows.Forms.Label();
            this.btnPrintPreview = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblprintmsg = new System.Windows.Forms.Label();
            this.chkScanPrintJob = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.dgvsalesrecord = new System.Windows.Forms.DataGridView();
            this.btnExit = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbPlant = new System.Windows.Forms.ComboBox();
            this.SrNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SchedShipment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderNbr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.JobArea = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OrderedQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Plant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsalesrecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Yellow;
            this.label9.Location = new System.Drawing.Point(321, -5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(1280, 63);
            this.label9.TabIndex = 151;
            this.label9.Text = "Quaviza Order Manager (MC-Melnetro)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.DimGray;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.btnSearch.ForeColor = System.Drawing.Color.White;
            this.btnSearch.Location = new System.Drawing.Point(406, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(98, 35);
            this.btnSearch.TabIndex = 154;
            this.btnSearch.Text = "Find";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.txtSearch.Location = new System.Drawing.Point(226, 19);
            this.txtSearch.MaxLength = 10;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(174, 35);
            this.txtSearch.TabIndex = 153;
            this.txtSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.label2.Location = new System.Drawing.Point(17, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(185, 25);
            this.label2.TabIndex = 152;
            this.label2.Text = "Search Order  No.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtSearch);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(439, 115);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(551, 74);
            this.groupBox1.TabIndex = 155;
            this.groupBox1.TabStop = false;
            // 
            // btnPrinter
            // 
            this.btnPrinter.BackColor = System.Drawing.Color.LightSteelBlue;
            this.btnPrinter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrinter.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.btnPrinter.Location = new System.Drawing.Point(628, 757);
            this.btnPrinter.Name = "btnPrinter";
            this.btnPrinter.Size = new System.Drawing.Size(261, 48);
            this.btnPrinter.TabIndex = 196;
            this.btnPrinter.Text = "Set This Printer";
            this.btnPrinter.UseVisualStyleBackColor = false;
            this.btnPrinter.Click += new System.EventHandler(this.btnPrinter_Click);
            // 
            // cmboprinters
            // 
            this.cmboprinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboprinters.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.cmboprinters.FormattingEnabled = true;
            this.cmboprinters.Location = new System.Drawing.Point(5, 768);
            this.cmboprinters.Name = "cmboprinters";
            this.cmboprinters.Size = new System.Drawing.Size(606, 32);
            this.cmboprinters.TabIndex = 195;
            this.cmboprinters.SelectedIndexChanged += new System.EventHandler(this.cmboprinters_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(2, 810);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1710, 35);
            this.panel1.TabIndex = 197;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.cmbPlant);
            this.groupBox3.Controls.Add(this.txtStartDate);
            this.groupBox3.Controls.Add(this.lblduedate);
            this.groupBox3.Controls.Add(this.btnPrintPreview);
            this.groupBox3.Controls.Add(this.btnPrint);
            this.groupBox3.Controls.Add(this.btnLoad);
            this.groupBox3.Location = new System.Drawing.Point(5, 195);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(319, 235);
            this.groupBox3.TabIndex = 199;
            this.groupBox3.TabStop = false;
            // 
            // txtStartDate
            // 
            this.txtStartDate.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.txtStartDate.CustomFormat = "dd/MM/yyyy";
            this.txtStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.txtStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtStartDate.Location = new System.Drawing.Point(11, 43);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(158, 31);
            this.txtStartDate.TabIndex = 243;
            // 
            // lblduedate
            // 
            this.lblduedate.AutoSize = true;
            this.lblduedate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.lblduedate.ForeColor = System.Drawing.Color.Transparent;
            this.lblduedate.Location = new System.Drawing.Point(7, 16);
            this.lblduedate.Name = "lblduedate";
            this.lblduedate.Size = new System.Drawing.Size(162, 24);
            this.lblduedate.TabIndex = 242;
            this.lblduedate.Text = "DELIVERY DATE:";
            // 
            // btnPrintPreview
            // 
            this.btnPrintPreview.BackColor = System.Drawing.Color.DimGray;
            this.btnPrintPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrintPreview.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.btnPrintPreview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.btnPrintPreview.Location = new System.Drawing.Point(190, 170);
            this.btnPrintPreview.Name = "btnPrintPreview";
            this.btnPrintPreview.Size = new System.Drawing.Size(114, 46);
            this.btnPrintPreview.TabIndex = 196;
            this.btnPrintPreview.Text = "Preview";
            this.btnPrintPreview.UseVisualStyleBackColor = false;
            this.btnPrintPreview.Click += new System.EventHandler(this.btnPrintPreview_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.DimGray;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Location = new System.Drawing.Point(97, 170);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(103, 46);
            this.btnPrint.TabIndex = 116;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.BackColor = System.Drawing.Color.DimGray;
            this.btnLoad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.btnLoad.ForeColor = System.Drawing.Color.White;
            this.btnLoad.Location = new System.Drawing.Point(6, 169);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(94, 47);
            this.btnLoad.TabIndex = 106;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblprintmsg);
            this.groupBox2.Controls.Add(this.chkScanPrintJob);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lblTotal);
            this.groupBox2.Location = new System.Drawing.Point(5, 436);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(319, 238);
            this.groupBox2.TabIndex = 198;
            this.groupBox2.TabStop = false;
            // 
            // lblprintmsg
            // 
            this.lblprintmsg.AutoSize = true;
            this.lblprintmsg.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblprintmsg.ForeColor = System.Drawing.Color.Red;
            this.lblprintmsg.Location = new System.Drawing.Point(115, 49);
            this.lblprintmsg.Name = "lblprintmsg";
            this.lblprintmsg.Size = new System.Drawing.Size(74, 13);
            this.lblprintmsg.TabIndex = 113;
            this.lblprintmsg.Text = "Print Message";
            this.lblprintmsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkScanPrintJob
            // 
            this.chkScanPrintJob.AutoSize = true;
            this.chkScanPrintJob.BackColor = System.Drawing.Color.DimGray;
            this.chkScanPrintJob.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.chkScanPrintJob.ForeColor = System.Drawing.Color.White;
            this.chkScanPrintJob.Location = new System.Drawing.Point(11, 165);
            this.chkScanPrintJob.Name = "chkScanPrintJob";
            this.chkScanPrintJob.Size = new System.Drawing.Size(173, 28);
            this.chkScanPrintJob.TabIndex = 123;
            this.chkScanPrintJob.Text = " Scan && Print Job";
            this.chkScanPrintJob.UseVisualStyleBackColor = false;
            this.chkScanPrintJob.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.label5.Location = new System.Drawing.Point(6, 118);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 29);
            this.label5.TabIndex = 119;
            this.label5.Text = "Total:";
            // 
            // lblTotal
            // 
            this.lblTotal.BackColor = System.Drawing.Color.White;
            this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.lblTotal.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblTotal.Location = new System.Drawing.Point(98, 118);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(131, 29);
            this.lblTotal.TabIndex = 120;
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvsalesrecord
            // 
            this.dgvsalesrecord.AllowDrop = true;
            this.dgvsalesrecord.AllowUserToAddRows = false;
            this.dgvsalesrecord.AllowUserToDeleteRows = false;
            this.dgvsalesrecord.AllowUserToOrderColumns = true;
            this.dgvsalesrecord.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvsalesrecord.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvsalesrecord.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvsalesrecord.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvsalesrecord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvsalesrecord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SrNo,
            this.SchedShipment,
            this.OrderType,
            this.OrderNbr,
            this.CustomerName,
            this.CustomerOrder,
            this.JobArea,
            this.OrderedQty,
            this.Status,
            this.Plant});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvsalesrecord.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvsalesrecord.EnableHeadersVisualStyles = false;
            this.dgvsalesrecord.Location = new System.Drawing.Point(340, 195);
            this.dgvsalesrecord.MultiSelect = false;
            this.dgvsalesrecord.Name = "dgvsalesrecord";
            this.dgvsalesrecord.ReadOnly = true;
            this.dgvsalesrecord.RowHeadersVisible = false;
            this.dgvsalesrecord.RowHeadersWidth = 20;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dgvsalesrecord.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvsalesrecord.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dgvsalesrecord.RowTemplate.Height = 30;
            this.dgvsalesrecord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvsalesrecord.Size = new System.Drawing.Size(1467, 544);
            this.dgvsalesrecord.TabIndex = 200;
            this.dgvsalesrecord.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvsalesrecord_CellMouseClick);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(79)))), ((int)(((byte)(61)))));
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ForeColor = System.Drawing.Color.White;
            this.btnExit.Location = new System.Drawing.Point(1607, 12);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(190, 84);
            this.btnExit.TabIndex = 241;
            this.btnExit.Text = "Close";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(4, 7);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(319, 86);
            this.pictureBox2.TabIndex = 243;
            this.pictureBox2.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.label11.ForeColor = System.Drawing.Color.Transparent;
            this.label11.Location = new System.Drawing.Point(7, 86);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(56, 24);
            this.label11.TabIndex = 244;
            this.label11.Text = "Plant:";
            // 
            // cmbPlant
            // 
            this.cmbPlant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmbPlant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPlant.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.cmbPlant.FormattingEnabled = true;
            this.cmbPlant.Location = new System.Drawing.Point(11, 113);
            this.cmbPlant.Name = "cmbPlant";
            this.cmbPlant.Size = new System.Drawing.Size(293, 32);
            this.cmbPlant.TabIndex = 245;
            // 
            // SrNo
            // 
            this.SrNo.HeaderText = "SrNo";
            this.SrNo.Name = "SrNo";
            this.SrNo.ReadOnly = true;
            this.SrNo.Width = 80;
            // 
            // SchedShipment
            // 
            this.SchedShipment.HeaderText = "Sched. Shipment";
            this.SchedShipment.Name = "SchedShipment";
            this.SchedShipment.ReadOnly = true;
            this.SchedShipment.Width = 200;
            // 
            // OrderType
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.OrderType.DefaultCellStyle = dataGridViewCellStyle5;
            this.OrderType.HeaderText = "Order.Type";
            this.OrderType.Name = "OrderType";
            this.OrderType.ReadOnly = true;
            this.OrderType.Width = 110;
            // 
            // OrderNbr
            // 
            this.OrderNbr.HeaderText = "Order Nbr.";
            this.OrderNbr.Name = "OrderNbr";
            this.OrderNbr.ReadOnly = true;
            this.OrderNbr.Width = 150;
            // 
            // CustomerName
            // 
            this.CustomerName.HeaderText = "Customer";
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.ReadOnly = true;
            this.CustomerName.Width = 350;
            // 
            // CustomerOrder
            // 
            this.CustomerOrder.HeaderText = "Customer.Order";
            this.CustomerOrder.Name = "CustomerOrder";
            this.CustomerOrder.ReadOnly = true;
            this.CustomerOrder.Width = 150;
            // 
            // JobArea
            // 
            this.JobArea.HeaderText = "Job Area";
            this.JobArea.Name = "JobArea";
            this.JobArea.ReadOnly = true;
            this.JobArea.Width = 120;
            // 
            // OrderedQty
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.OrderedQty.DefaultCellStyle = dataGridViewCellStyle6;
            this.OrderedQty.HeaderText = "T.Pcs.Qty";
            this.OrderedQty.Name = "OrderedQty";
            this.OrderedQty.ReadOnly = true;
            // 
            // Status
            // 
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            // 
            // Plant
            // 
            this.Plant.HeaderText = "Plant";
            this.Plant.Name = "Plant";
            this.Plant.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label1.Location = new System.Drawing.Point(321, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1280, 51);
            this.label1.TabIndex = 244;
            this.label1.Text = "Order Label Generator (Small Sticker)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProfileStickerOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1809, 849);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.dgvsalesrecord);
            this.Controls.Add(this.btnPrinter);
            this.Controls.Add(this.cmboprinters);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label9);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "ProfileStickerOrders";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Orders";
            this.Load += new System.EventHandler(this.Orders_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvsalesrecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
