/*
 * Empty type with no members, so it carries no card identifier data.
 */
namespace KF_BAL.Myob
{
    public class PaymentCardIdentifier
    {
    }
}
