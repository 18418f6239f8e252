/*
 * Empty type with no members, so it carries no sales order data.
 */
namespace KF_BAL.Myob
{
    public class RootSalesOrders
    {
        
    }
}
