/*
 * Maps one entry of an order listing. It holds header fields only, with no line items, and adds
 * payment, pre-authorization, tax-total and ship-to override fields. It also declares small
 * wrappers that RootOrderSingle, Root_OrderDetails and RootContactDetail reuse, such as Status,
 * CustomerID and Approved.
 */
namespace KF_BAL.Myob
{
    /// <summary>
    /// The keys bound are the property names shown, so renaming a property changes which JSON field
    /// it reads.
    /// </summary>
    public class RootOrderList
    {
        public string id { get; set; }
        public int rowNumber { get; set; }
        public Note note { get; set; }
        public Approved Approved { get; set; }
        public BaseCurrencyID BaseCurrencyID { get; set; }
        public BillToAddressOverride BillToAddressOverride { get; set; }
        public BillToContactOverride BillToContactOverride { get; set; }
        public CashAccount CashAccount { get; set; }
        public ControlTotal ControlTotal { get; set; }
        public CreditHold CreditHold { get; set; }
        public CurrencyID CurrencyID { get; set; }
        public CurrencyRate CurrencyRate { get; set; }
        public CurrencyRateTypeID CurrencyRateTypeID { get; set; }
        public CustomerID CustomerID { get; set; }
        public CustomerOrder CustomerOrder { get; set; }
        public Date RequestedOn { get; set; }
        public Description Description { get; set; }
        public DestinationWarehouseID DestinationWarehouseID { get; set; }
        public EffectiveDate EffectiveDate { get; set; }
        public ExternalRef ExternalRef { get; set; }
        public Hold Hold { get; set; }
        public IsTaxValid IsTaxValid { get; set; }
        public LastModified LastModified { get; set; }
        public NewCard NewCard { get; set; }
        public OrderedQty OrderedQty { get; set; }
        public OrderNbr OrderNbr { get; set; }
        public OrderTotal OrderTotal { get; set; }
        public OrderType OrderType { get; set; }
        public PaymentCardIdentifier PaymentCardIdentifier { get; set; }
        public PaymentMethod PaymentMethod { get; set; }
        public PaymentProfileID PaymentProfileID { get; set; }
        public PaymentRef PaymentRef { get; set; }
        public PreAuthorizationNbr PreAuthorizationNbr { get; set; }
        public PreAuthorizedAmount PreAuthorizedAmount { get; set; }
        public ReciprocalRate ReciprocalRate { get; set; }
        public RequestedOn Date { get; set; }
        public ShipToAddressOverride ShipToAddressOverride { get; set; }
        public ShipToContactOverride ShipToContactOverride { get; set; }
        public ShipVia ShipVia { get; set; }
        public Status Status { get; set; }
        public TaxTotal TaxTotal { get; set; }
        public VATExemptTotal VATExemptTotal { get; set; }
        public VATTaxableTotal VATTaxableTotal { get; set; }
        /// <summary>
        /// The "custom" key binds to Custom1, the same shape RootOrderSingle uses, so only its
        /// Document group is kept.
        /// </summary>
        public Custom1 custom { get; set; }
    }

    /// <summary>
    /// Document is its only member, so with default settings other custom groups are skipped on
    /// read.
    /// </summary>
    public class Custom1
    {
        public Document Document { get; set; }
    }

    public class CustomerID
    {
        public string value { get; set; }
    }

    public class CurrencyID
    {
        public string value { get; set; }
    }

    public class ShipVia
    {
        public string value { get; set; }
    }

    /// <summary>
    /// Shared by contacts, order singles, order details and this listing, so a change to it affects
    /// every one of them.
    /// </summary>
    public class Status
    {
        public string value { get; set; }
    }

    /// <summary>
    /// A bool, so an Approved object without a value reads as false. A missing Approved key leaves
    /// the wrapper null.
    /// </summary>
    public class Approved
    {
        public bool value { get; set; }
    }
}
