/*
 * Wraps a sales order's bill-to address override flag as a boolean.
 */
namespace KF_BAL.Myob
{
    public class BillToAddressOverride
    {
        public bool value { get; set; }
    }
}
