/*
 * Wraps a sales order's note text as a single string value.
 */
namespace KF_BAL.Myob
{
    public class Note
    {
        public string value { get; set; }
    }
}
