/*
 * Wraps a sales order's contact identifier as a single string value.
 */
namespace KF_BAL.Myob
{
    public class ContactID
    {
        public string value { get; set; }
    }
}
