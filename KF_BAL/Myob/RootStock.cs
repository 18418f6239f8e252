/*
 * Maps one stock item from JSON. RootStock combines costing, pricing, account, unit-of-measure and
 * classification fields, each held in a one-"value" wrapper. Costs, markups and prices are
 * doubles, while accounts, units and codes are strings. Empty wrappers still let their key bind,
 * but they keep nothing of its content. RootStock also reuses wrappers declared in the order
 * files, such as AverageCost, InventoryID, TaxCategory and Custom, so changes there affect stock
 * items too.
 */
using System;
using System.Collections.Generic;

namespace KF_BAL.Myob
{
    public class ItemStatus
    {
        public string value { get; set; }
    }

    public class ItemType
    {
        public string value { get; set; }
    }

    public class LandedCostVarianceAccount
    {
        public string value { get; set; }
    }

    public class LastCost
    {
        public double value { get; set; }
    }

    /// <summary>
    /// A DateTime, so Newtonsoft parses the timestamp text on read and fails on text that is not a
    /// date.
    /// </summary>
    public class LastModified1
    {
        public DateTime value { get; set; }
    }

    public class LastStdCost
    {
        public double value { get; set; }
    }

    /// <summary>
    /// A double, so percentages or ratios keep their fractional part. A missing value reads as 0.
    /// </summary>
    public class Markup
    {
        public double value { get; set; }
    }

    public class MaxCost
    {
        public double value { get; set; }
    }

    public class MinCost
    {
        public double value { get; set; }
    }

    public class MinMarkup
    {
        public double value { get; set; }
    }

    public class MSRP
    {
        public double value { get; set; }
    }

    public class PendingStdCost
    {
        public double value { get; set; }
    }

    public class POAccrualAccount
    {
        public string value { get; set; }
    }

    public class PostingClass
    {
        public string value { get; set; }
    }

    /// <summary>
    /// An empty wrapper: the key binds, but with default settings its inner value is skipped.
    /// </summary>
    public class PriceClass
    {
    }

    public class PriceManager
    {
    }

    public class PriceWorkgroup
    {
    }

    public class ProductManager
    {
    }

    public class ProductWorkgroup
    {
    }

    public class PurchasePriceVarianceAccount
    {
        public string value { get; set; }
    }

    public class PurchaseUOM
    {
        public string value { get; set; }
    }

    /// <summary>
    /// Each property binds from the JSON key of the same name. A wrapper absent from the JSON stays
    /// null, so check it before reading value.
    /// </summary>
    public class RootStock
    {
        public string id { get; set; }
        public int rowNumber { get; set; }
        /// <summary>
        /// The note is plain text here, unlike the order models, which use Note or object for this
        /// key.
        /// </summary>
        public string note { get; set; }
        public AutoIncrementalValue AutoIncrementalValue { get; set; }
        public AverageCost AverageCost { get; set; }
        public BaseUOM BaseUOM { get; set; }
        public COGSAccount COGSAccount { get; set; }
        public Content Content { get; set; }
        public CurrentStdCost CurrentStdCost { get; set; }
        public DefaultPrice DefaultPrice { get; set; }
        public Description Description { get; set; }
        public DimensionVolume DimensionVolume { get; set; }
        public DimensionWeight DimensionWeight { get; set; }
        public DiscountAccount DiscountAccount { get; set; }
        public DiscountSubaccount DiscountSubaccount { get; set; }
        public ImageUrl ImageUrl { get; set; }
        public InventoryAccount InventoryAccount { get; set; }
        public InventoryID InventoryID { get; set; }
        public IsAKit IsAKit { get; set; }
        public ItemClass ItemClass { get; set; }
        public ItemStatus ItemStatus { get; set; }
        public ItemType ItemType { get; set; }
        public LandedCostVarianceAccount LandedCostVarianceAccount { get; set; }
        public LastCost LastCost { get; set; }
        public LastModified LastModified { get; set; }
        public LastStdCost LastStdCost { get; set; }
        public Markup Markup { get; set; }
        public MaxCost MaxCost { get; set; }
        public MinCost MinCost { get; set; }
        public MinMarkup MinMarkup { get; set; }
        public MSRP MSRP { get; set; }
        public PendingStdCost PendingStdCost { get; set; }
        public POAccrualAccount POAccrualAccount { get; set; }
        public PostingClass PostingClass { get; set; }
        public PriceClass PriceClass { get; set; }
        public PriceManager PriceManager { get; set; }
        public PriceWorkgroup PriceWorkgroup { get; set; }
        public ProductManager ProductManager { get; set; }
        public ProductWorkgroup ProductWorkgroup { get; set; }
        public PurchasePriceVarianceAccount PurchasePriceVarianceAccount { get; set; }
        public PurchaseUOM PurchaseUOM { get; set; }
        public SalesAccount SalesAccount { get; set; }
        public SalesUOM SalesUOM { get; set; }
        public SalesUnit SalesUnit { get; set; }
        public StandardCostRevaluationAccount StandardCostRevaluationAccount { get; set; }
        public StandardCostVarianceAccount StandardCostVarianceAccount { get; set; }
        /// <summary>
        /// Uses the TaxCategory wrapper shared with order lines, so the value is a string.
        /// </summary>
        public TaxCategory TaxCategory { get; set; }
        public ValuationMethod ValuationMethod { get; set; }
        public VolumeUOM VolumeUOM { get; set; }
        public WeightUOM WeightUOM { get; set; }
        /// <summary>
        /// Reads the "custom" key into Custom, keeping only its Transactions group.
        /// </summary>
        public Custom custom { get; set; }
        /// <summary>
        /// Elements are untyped, so each file entry arrives as a JToken or primitive value.
        /// </summary>
        public List<object> files { get; set; }
    }

    public class SalesAccount
    {
        public string value { get; set; }
    }

    public class SalesUOM
    {
        public string value { get; set; }
    }

    public class SalesUnit
    {
        public string value { get; set; }
    }

    public class StandardCostRevaluationAccount
    {
        public string value { get; set; }
    }

    public class StandardCostVarianceAccount
    {
        public string value { get; set; }
    }

    public class TaxCategory1
    {
        public string value { get; set; }
    }

    public class ValuationMethod
    {
        public string value { get; set; }
    }

    /// <summary>
    /// Declares no value, so the volume unit is not kept after reading. WeightUOM below behaves the
    /// same way.
    /// </summary>
    public class VolumeUOM
    {
    }

    public class WeightUOM
    {
    }

}
