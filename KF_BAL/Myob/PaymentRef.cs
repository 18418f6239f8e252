/*
 * Empty type with no members, so it carries no payment reference data.
 */
namespace KF_BAL.Myob
{
    public class PaymentRef
    {
    }
}
