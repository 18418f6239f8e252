/*
 * Empty type with no members, so it carries no payment profile data.
 */
namespace KF_BAL.Myob
{
    public class PaymentProfileID
    {
    }
}
