namespace KF_BAL.Myob
{
    public class ReciprocalRate
    {
        /// <summary>
        /// An int, so a fractional rate in the JSON makes deserialization throw.
        /// </summary>
        public int value { get; set; }
    }
}
