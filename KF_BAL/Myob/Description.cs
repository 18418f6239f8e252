/*
 * Wraps a sales order's description text as a single string value.
 */
namespace KF_BAL.Myob
{
    public class Description
    {
        public string value { get; set; }
    }
}
