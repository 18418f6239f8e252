/*
 * Wraps the customer's own order reference as a single string value.
 */
namespace KF_BAL.Myob
{
    public class CustomerOrder
    {
        public string value { get; set; }
    }
}
