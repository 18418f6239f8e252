/*
 * Wraps a sales order's tax validity flag as a boolean value.
 */
namespace KF_BAL.Myob
{
    public class IsTaxValid
    {
        public bool value { get; set; }
    }
}
