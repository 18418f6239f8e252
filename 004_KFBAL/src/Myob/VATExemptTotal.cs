namespace KF_BAL.Myob
{
    public class VATExemptTotal
    {
        /// <summary>
        /// An int, so a fractional exempt total in the JSON makes deserialization fail.
        /// </summary>
        public int value { get; set; }
    }
}
