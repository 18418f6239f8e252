/*
 * Wraps a sales order's hold flag as a single boolean value.
 */
namespace KF_BAL.Myob
{
    public class Hold
    {
        public bool value { get; set; }
    }
}
