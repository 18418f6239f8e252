/*
 * Wraps a sales order's effective date as a DateTime value, including time.
 */
using System;

namespace KF_BAL.Myob
{
    public class EffectiveDate
    {
        public DateTime value { get; set; }
    }
}
