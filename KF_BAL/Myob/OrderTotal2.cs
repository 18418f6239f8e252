/*
 * Wraps the order total that Root_SalesOrdersList reads, as a double.
 */
namespace KF_BAL.Myob
{
    public class OrderTotal2
    {
        public double value { get; set; }
    }
}
