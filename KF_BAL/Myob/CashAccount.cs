/*
 * Empty type with no members, so an order's cash account field holds no data.
 */
namespace KF_BAL.Myob
{
    public class CashAccount
    {
    }
}
