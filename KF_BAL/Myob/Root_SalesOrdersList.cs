/*
 * Models one sales order row as a set of per-field wrapper objects, together with a custom section
 * that nests a document of type and value pairs. Each wrapper keeps its data in a value property,
 * so any wrapper that is null must be checked before its value is read. A field read as
 * Order.Date.value throws when Date is null.
 */
namespace KF_BAL.Myob
{
    public class Root_SalesOrdersList
    {
        public string id { get; set; }
        public int rowNumber { get; set; }
        public Note note { get; set; }
        public Approved Approved { get; set; }
        public BaseCurrencyID BaseCurrencyID { get; set; }
        public BillToAddressOverride BillToAddressOverride { get; set; }
        public BillToContactOverride BillToContactOverride { get; set; }
        public CashAccount CashAccount { get; set; }
        public ContactID ContactID { get; set; }
        public ControlTotal ControlTotal { get; set; }
        public CreditHold CreditHold { get; set; }
        public CurrencyID CurrencyID { get; set; }
        public CurrencyRate CurrencyRate { get; set; }
        public CurrencyRateTypeID CurrencyRateTypeID { get; set; }
        public CustomerID CustomerID { get; set; }
        public CustomerOrder CustomerOrder { get; set; }
        public Date Date { get; set; }
        public Description Description { get; set; }
        public DestinationWarehouseID DestinationWarehouseID { get; set; }
        public EffectiveDate EffectiveDate { get; set; }
        public ExternalRef ExternalRef { get; set; }
        public Hold Hold { get; set; }
        public IsTaxValid IsTaxValid { get; set; }
        public LastModified LastModified { get; set; }
        public LocationID LocationID { get; set; }
        /// <summary>
        /// Typed as OrderedQty1 rather than the OrderedQty wrapper, so the quantity has that type's
        /// shape.
        /// </summary>
        public OrderedQty1 OrderedQty { get; set; }
        public OrderNbr OrderNbr { get; set; }
        /// <summary>
        /// Typed as OrderTotal2, so the OrderTotal property holds that wrapper and not OrderTotal.
        /// </summary>
        public OrderTotal2 OrderTotal { get; set; }
        public OrderType OrderType { get; set; }
        public PaymentMethod PaymentMethod { get; set; }
         public RequestedOn RequestedOn { get; set; }
        public ShipToAddress ShipToAddress { get; set; }
        public ShipVia ShipVia { get; set; }
         public Status Status { get; set; }
        /// <summary>
        /// Custom section: Custom22 holds a Document whose fields each pair a type string with a
        /// value.
        /// </summary>
        public Custom22 custom { get; set; }
        public ShipToContact ShipToContact { get; set; }
    }

    /// <summary>
    /// Unlike the ContactID wrapper, holds an int value next to a type string.
    /// </summary>
    public class ContactID1
    {
        public string type { get; set; }
        public int value { get; set; }
    }

    public class BranchID
    {
        public string type { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Groups the custom fields reached through Custom22.Document, each one a type and value pair.
    /// </summary>
    public class Document
    {
        public ContactID1 ContactID { get; set; }
        public UsrACSDeliveryTime UsrACSDeliveryTime { get; set; }
        public BranchID BranchID { get; set; }
        public UsrACSDelivery UsrACSDelivery { get; set; }
    }

    public class UsrACSDeliveryTime
    {
        public string type { get; set; }
        public string value { get; set; }
    }

    public class UsrACSDelivery
    {
        public string type { get; set; }
        public string value { get; set; }
    }
    public class Custom22
    {
        public Document Document { get; set; }
    }
}
