/*
 * Maps an order with its line items. Root_OrderDetails carries the header fields plus a Details
 * list of DetailOrderItem, and each line has its own id, rowNumber, quantities, prices and custom
 * block. Custom, declared here, is also the custom shape for contacts, ship-to addresses and stock
 * items, so a change to it reaches all of them. Quantities and prices are doubles and line numbers
 * are ints. Some dates are DateTime, which Newtonsoft parses on read, and some are plain strings,
 * which are not parsed.
 */
using System;
using System.Collections.Generic;

namespace KF_BAL.Myob
{
    public class RootOrderDetails
    {
    }

    public class Account
    {
        public string value { get; set; }
    }

    public class AlternateID
    {
    }

    public class AutoCreateIssue
    {
        public bool value { get; set; }
    }

    public class AverageCost
    {
    }

    public class Branch
    {
        public string value { get; set; }
    }

    public class CalculateDiscountsOnImport
    {
    }

    public class Completed
    {
        public bool value { get; set; }
    }

    /// <summary>
    /// One order line. OrderQty binds from the key "OrderQty" into OrderQty_Details, while the
    /// header's OrderedQty uses OrderedQty_Orders. The suffixes only keep the type names apart and
    /// are not part of the JSON.
    /// </summary>
    public class DetailOrderItem
    {
        public string id { get; set; }
        public int rowNumber { get; set; }
        public Note note { get; set; }
        public Account Account { get; set; }
        public AlternateID AlternateID { get; set; }
        public AutoCreateIssue AutoCreateIssue { get; set; }
        public AverageCost AverageCost { get; set; }
        public Branch Branch { get; set; }
        public CalculateDiscountsOnImport CalculateDiscountsOnImport { get; set; }
        public Completed Completed { get; set; }
        public ExtendedPrice ExtendedPrice { get; set; }
        public FreeItem FreeItem { get; set; }
        public InventoryID InventoryID { get; set; }
        public LastModifiedDate LastModifiedDate { get; set; }
        public LineDescription LineDescription { get; set; }
        public LineNbr LineNbr { get; set; }
        public LineType LineType { get; set; }
        public MarkForPO MarkForPO { get; set; }
        public OpenQty OpenQty { get; set; }
        public Operation Operation { get; set; }
        public OrderQty_Details OrderQty { get; set; }
        public OvershipThreshold OvershipThreshold { get; set; }
        public POSource POSource { get; set; }
        public QtyOnShipments QtyOnShipments { get; set; }
        public ReasonCode ReasonCode { get; set; }
        /// <summary>
        /// RequestedOn is both a line field and a header field, and uses the same wrapper type in
        /// both places.
        /// </summary>
        public RequestedOn RequestedOn { get; set; }
        public SalespersonID SalespersonID { get; set; }
        public ShipOn ShipOn { get; set; }
        public ShippingRule ShippingRule { get; set; }
        public TaxCategory TaxCategory { get; set; }
        public UnbilledAmount UnbilledAmount { get; set; }
        public UnitCost UnitCost { get; set; }
        public UnitPrice UnitPrice { get; set; }
        public UOM UOM { get; set; }
        public WarehouseID WarehouseID { get; set; }
        /// <summary>
        /// Custom keeps only its Transactions group, so other custom groups on a line are dropped
        /// on read.
        /// </summary>
        public Custom custom { get; set; }
    }

    /// <summary>
    /// Shared by DetailOrderItem, ShipToAddress, RootContactDetail and RootStock. Adding a group
    /// here makes it bind for all of them.
    /// </summary>
    public class Custom
    {
        public Transactions Transactions { get; set; }
    }

    /// <summary>
    /// Both user fields are strings, so any numeric meaning must be converted by the caller. A key
    /// missing from the JSON leaves its wrapper null.
    /// </summary>
    public class Transactions
    {
        public UsrACSNoOfPeices UsrACSNoOfPeices { get; set; }
        public UsrACSLength UsrACSLength { get; set; }
}

    public class UsrACSLength
    {
        public string value { get; set; }
    }

    /// <summary>
    /// The property name is the JSON key, so its spelling must match the JSON exactly. Correcting
    /// it would stop the field from binding.
    /// </summary>
    public class UsrACSNoOfPeices
    {
        public string value { get; set; }
    }

    /// <summary>
    /// Holds length and pieces as doubles, unlike Transactions, where the two user fields are
    /// strings.
    /// </summary>
    public class Custom11
    {
        public Length Length { get; set; }
        public Pieces Pieces { get; set; }
    }

    public class Length
    {
        public double value { get; set; }
    }

    public class Pieces
    {
        public double value { get; set; }
    }

    public class DiscountAmount
    {
        public int value { get; set; }
    }

    public class DiscountedUnitPrice
    {
        public double value { get; set; }
    }

    public class DiscountPercent
    {
        public int value { get; set; }
    }

    public class ExtendedPrice
    {
        public double value { get; set; }
    }

    public class FreeItem
    {
        public bool value { get; set; }
    }

    public class InventoryID
    {
        public string value { get; set; }
    }

    /// <summary>
    /// Kept as raw text, so no date parsing happens on read. This differs from ShipOn and
    /// LastModifiedDateTime, whose values are DateTime.
    /// </summary>
    public class LastModifiedDate
    {
        public string value { get; set; }
    }

    public class LineDescription
    {
        public string value { get; set; }
    }

    /// <summary>
    /// An int, so line numbers read as whole numbers. A missing value leaves 0.
    /// </summary>
    public class LineNbr
    {
        public int value { get; set; }
    }

    public class LineType
    {
        public string value { get; set; }
    }

    public class MarkForPO
    {
        public bool value { get; set; }
    }

    public class OpenQty
    {
        public double value { get; set; }
    }

    public class Operation
    {
        public string value { get; set; }
    }

    public class OrderedQty_Orders
    {
        public double value { get; set; }
    }

    /// <summary>
    /// The line-level quantity. Being a double, partial quantities such as 2.5 read unchanged.
    /// </summary>
    public class OrderQty_Details
    {
        public double value { get; set; }
    }

    public class OvershipThreshold
    {
        public double value { get; set; }
    }

    public class POSource
    {
    }

    public class QtyOnShipments
    {
        public double value { get; set; }
    }

    public class ReasonCode
    {
    }

    /// <summary>
    /// The order header with its lines. If the "Details" key is missing, Details stays null; an
    /// empty JSON array gives an empty list.
    /// </summary>
    public class Root_OrderDetails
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
        /// <summary>
        /// Each element is read as a DetailOrderItem, in the order the JSON array lists them.
        /// </summary>
        public List<DetailOrderItem> Details { get; set; }
        public EffectiveDate EffectiveDate { get; set; }
        public ExternalRef ExternalRef { get; set; }
        public Hold Hold { get; set; }
        public IsTaxValid IsTaxValid { get; set; }
        public LastModified LastModified { get; set; }
        public LocationID LocationID { get; set; }
        public NewCard NewCard { get; set; }
        public OrderedQty_Orders OrderedQty { get; set; }
        public OrderNbr OrderNbr { get; set; }
        public OrderTotal OrderTotal { get; set; }
        public OrderType OrderType { get; set; }
        public RequestedOn RequestedOn { get; set; }
        public ShipVia ShipVia { get; set; }
        public Status Status { get; set; }
        public TaxTotal TaxTotal { get; set; }
    }

    public class SalespersonID
    {
        public string value { get; set; }
    }

    /// <summary>
    /// A DateTime, so the ship date is parsed on read. Text that is not a date makes the read fail.
    /// </summary>
    public class ShipOn
    {
        public DateTime value { get; set; }
    }

    public class ShippingRule
    {
        public string value { get; set; }
    }

    public class TaxCategory
    {
        public string value { get; set; }
    }

    public class UnbilledAmount
    {
        public double value { get; set; }
    }

    public class UndershipThreshold
    {
        public double value { get; set; }
    }

    public class UnitCost
    {
        public double value { get; set; }
    }

    public class UnitPrice
    {
        public double value { get; set; }
    }

    public class UOM
    {
        public string value { get; set; }
    }

    public class WarehouseID
    {
        public string value { get; set; }
    }
}
