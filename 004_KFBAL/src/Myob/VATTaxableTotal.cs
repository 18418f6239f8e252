namespace KF_BAL.Myob
{
    public class VATTaxableTotal
    {
        /// <summary>
        /// Double, unlike the int VATExemptTotal, so the two totals hold different numeric types.
        /// </summary>
        public double value { get; set; }
    }
}
