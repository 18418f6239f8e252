/*
 * Wraps an order total as a double, so amounts with cents fit.
 */
namespace KF_BAL.Myob
{
    public class OrderTotal
    {
        public double value { get; set; }
    }
}
