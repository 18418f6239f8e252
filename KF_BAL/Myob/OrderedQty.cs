/*
 * Wraps an ordered quantity as a double, so fractional quantities fit.
 */
namespace KF_BAL.Myob
{
    public class OrderedQty
    {
        public double value { get; set; }
    }
}
