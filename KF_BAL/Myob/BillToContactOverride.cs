/*
 * Wraps a sales order's bill-to contact override flag as a boolean.
 */
namespace KF_BAL.Myob
{
    public class BillToContactOverride
    {
        public bool value { get; set; }
    }
}
