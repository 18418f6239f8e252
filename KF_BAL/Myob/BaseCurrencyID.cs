/*
 * Wraps a sales order's base currency identifier as one string value.
 */
namespace KF_BAL.Myob
{
    public class BaseCurrencyID
    {
        public string value { get; set; }
    }
}
