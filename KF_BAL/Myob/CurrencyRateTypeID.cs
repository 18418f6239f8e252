/*
 * Empty type with no members, so an order's currency rate type field holds no data.
 */
namespace KF_BAL.Myob
{
    public class CurrencyRateTypeID
    {
    }
}
