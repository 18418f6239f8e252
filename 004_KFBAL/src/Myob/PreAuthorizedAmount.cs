namespace KF_BAL.Myob
{
    public class PreAuthorizedAmount
    {
        /// <summary>
        /// An int, so JSON with a fractional amount such as 12.5 makes Json.NET throw instead of
        /// rounding.
        /// </summary>
        public int value { get; set; }
    }
}
