/*
 * Empty type with no members, so an order's destination warehouse field holds no data.
 */
namespace KF_BAL.Myob
{
    public class DestinationWarehouseID
    {
    }
}
