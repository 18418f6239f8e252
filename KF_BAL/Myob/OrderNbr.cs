/*
 * Wraps a sales order's order number as a string, keeping any leading zeros.
 */
namespace KF_BAL.Myob
{
    public class OrderNbr
    {
        public string value { get; set; }
    }
}
