/*
 * Empty type with no members, so it carries no pre-authorization number.
 */
namespace KF_BAL.Myob
{
    public class PreAuthorizationNbr
    {
    }
}
