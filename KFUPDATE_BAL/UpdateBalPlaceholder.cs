/*
 * Declares an empty public class in the KFUPDATE_BAL namespace.
 */
namespace KFUPDATE_BAL
{
    public class UpdateBalPlaceholder
    {
    }
}
