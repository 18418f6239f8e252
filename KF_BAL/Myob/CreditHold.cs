/*
 * Wraps a sales order's credit hold flag as a boolean value.
 */
namespace KF_BAL.Myob
{
    public class CreditHold
    {
        public bool value { get; set; }
    }
}
