/*
 * Maps a single sales order from JSON, including its ship-to address and ship-to contact as nested
 * records, each with its own id and rowNumber. The fields follow the same one-"value" wrapper
 * pattern as the contact model. Some wrappers used here, such as Approved, Status, CustomerID and
 * Custom1, are declared in the other order files of this namespace, so changes to them affect this
 * model as well.
 */
using System.Collections.Generic;

namespace KF_BAL.Myob
{
    public class RootOrder
    {

    }

    public class AddressLine1
    {
        public string value { get; set; }
    }

    public class AddressLine2
    {
        public string value { get; set; }
    }

    public class City
    {
        public string value { get; set; }
    }

    public class Country
    {
        public string value { get; set; }
    }

    public class ExternalRef1
    {
        public string value { get; set; }
    }

    public class LocationID
    {
        public string value { get; set; }
    }

    /// <summary>
    /// A double, so fractional quantities survive reading. RootOrderSingle exposes it as
    /// OrderedQty, so it binds from the key "OrderedQty".
    /// </summary>
    public class OrderedQty1
    {
        public double value { get; set; }
    }

    public class PostalCode
    {
        public string value { get; set; }
    }

    public class PreferredWarehouseID
    {
    }

    /// <summary>
    /// JSON keys come from the property names, so ExternalRef reads the "ExternalRef" key into
    /// ExternalRef1, and OrderedQty reads "OrderedQty" into OrderedQty1. The numbered type names
    /// never appear in the JSON.
    /// </summary>
    public class RootOrderSingle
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
        public Date Date { get; set; }
        public Description Description { get; set; }
        public DestinationWarehouseID DestinationWarehouseID { get; set; }
        public EffectiveDate EffectiveDate { get; set; }
        public ExternalRef1 ExternalRef { get; set; }
        public Hold Hold { get; set; }
        public IsTaxValid IsTaxValid { get; set; }
        public LastModified LastModified { get; set; }
        public LocationID LocationID { get; set; }
        public NewCard NewCard { get; set; }
        public OrderedQty1 OrderedQty { get; set; }
        public OrderNbr OrderNbr { get; set; }
        public OrderTotal OrderTotal { get; set; }
        public OrderType OrderType { get; set; }
        public PaymentCardIdentifier PaymentCardIdentifier { get; set; }
        public PaymentMethod PaymentMethod { get; set; }
        public PaymentProfileID PaymentProfileID { get; set; }
        public PaymentRef PaymentRef { get; set; }
        public RequestedOn RequestedOn { get; set; }
        public ShipToAddress ShipToAddress { get; set; }
        public ShipVia ShipVia { get; set; }
        public Status Status { get; set; }
        /// <summary>
        /// The "custom" key here binds to Custom1, which holds Document. ShipToAddress.custom binds
        /// the same key to Custom, which holds Transactions, so the two blocks keep different
        /// groups.
        /// </summary>
        public Custom1 custom { get; set; }
        public ShipToContact ShipToContact { get; set; }
    }

    public class ShipToContact
    {
        public string id { get; set; }
        public int rowNumber { get; set; }
        public Attention Attention { get; set; }
        public Phone1 Phone1 { get; set; }
        /// <summary>
        /// Typed as object, so Newtonsoft yields a JToken for JSON objects or arrays and a plain
        /// value for strings or numbers.
        /// </summary>
        public object note { get; set; }
    }

    public class Phone1
    {
        public string value { get; set; }
    }

    public class ShipToAddress
    {
        public string id { get; set; }
        public int rowNumber { get; set; }
        public object note { get; set; }
        public AddressLine1 AddressLine1 { get; set; }
        public AddressLine2 AddressLine2 { get; set; }
        public City City { get; set; }
        public Country Country { get; set; }
        public PostalCode PostalCode { get; set; }
        public State State { get; set; }
        public Custom custom { get; set; }
        /// <summary>
        /// Elements are untyped, so each arrives as a JToken or primitive value and must be
        /// inspected before use.
        /// </summary>
        public List<object> files { get; set; }
    }

    public class State
    {
        public string value { get; set; }
    }
}
