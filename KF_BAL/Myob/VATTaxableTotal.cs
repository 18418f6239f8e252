namespace KF_BAL.Myob
{
    public class VATTaxableTotal
    {
        /// <summary>
        /// Double, like VATExemptTotal.
        /// </summary>
        public double value { get; set; }
    }
}
