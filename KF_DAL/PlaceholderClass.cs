namespace KF_DAL
{
    /// <summary>
    /// Declares an empty public class whose only constructor does nothing.
    /// </summary>
    public class PlaceholderClass
    {
        public PlaceholderClass()
        {

        }

    }
}
