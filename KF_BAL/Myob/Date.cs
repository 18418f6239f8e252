/*
 * Wraps a sales order's date as a DateTime value, including time.
 */
using System;

namespace KF_BAL.Myob
{
    public class Date
    {
        public DateTime value { get; set; }
    }
}
