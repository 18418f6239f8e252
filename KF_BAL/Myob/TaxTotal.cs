/*
 * Wraps a sales order's tax total as a double, so cents fit.
 */
namespace KF_BAL.Myob
{
    public class TaxTotal
    {
        public double value { get; set; }
    }
}
