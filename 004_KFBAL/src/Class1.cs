namespace KF_BAL
{
    /// <summary>
    /// Empty class with no members.
    /// </summary>
    public class Class1
    {
    }
}
