namespace KF_BAL.Myob
{
    public class VATExemptTotal
    {
        /// <summary>
        /// A double, like the other totals, so an exempt total with cents is read whole.
        /// </summary>
        public double value { get; set; }
    }
}
