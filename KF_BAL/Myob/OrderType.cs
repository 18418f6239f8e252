/*
 * Wraps a sales order's order type code as a string value.
 */
namespace KF_BAL.Myob
{
    public class OrderType
    {
        public string value { get; set; }
    }
}
