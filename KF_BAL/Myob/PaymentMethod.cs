/*
 * Wraps a sales order's payment method as a single string value.
 */
namespace KF_BAL.Myob
{
    public class PaymentMethod
    {
        public string value { get; set; }
    }
}
