/*
 * Wraps a sales order's ship-to address override flag as a boolean.
 */
namespace KF_BAL.Myob
{
    public class ShipToAddressOverride
    {
        public bool value { get; set; }
    }
}
