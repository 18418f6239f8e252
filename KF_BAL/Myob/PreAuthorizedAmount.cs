namespace KF_BAL.Myob
{
    public class PreAuthorizedAmount
    {
        /// <summary>
        /// A double, so an amount with cents such as 12.5 is read whole.
        /// </summary>
        public double value { get; set; }
    }
}
