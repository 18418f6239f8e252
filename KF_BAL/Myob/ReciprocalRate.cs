namespace KF_BAL.Myob
{
    public class ReciprocalRate
    {
        /// <summary>
        /// A double, as the ERP sends rates with fractions.
        /// </summary>
        public double value { get; set; }
    }
}
