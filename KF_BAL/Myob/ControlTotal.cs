/*
 * Wraps a sales order's control total as a double-precision amount.
 */
namespace KF_BAL.Myob
{
    public class ControlTotal
    {
        public double value { get; set; }
    }
}
