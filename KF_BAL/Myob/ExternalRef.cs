/*
 * Empty type with no members, so an order's external reference field holds no data.
 */
namespace KF_BAL.Myob
{
    public class ExternalRef
    {
    }
}
