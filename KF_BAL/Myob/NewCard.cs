/*
 * Wraps a new card flag as a single boolean value.
 */
namespace KF_BAL.Myob
{
    public class NewCard
    {
        public bool value { get; set; }
    }
}
