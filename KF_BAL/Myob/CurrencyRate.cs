/*
 * Wraps a sales order's currency rate as a double, allowing fractional rates.
 */
namespace KF_BAL.Myob
{
    public class CurrencyRate
    {
        public double value { get; set; }
    }
}
