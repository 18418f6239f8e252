/*
 * Wraps a sales order's requested-on date as a DateTime value.
 */
using System;

namespace KF_BAL.Myob
{
    public class RequestedOn
    {
        public DateTime value { get; set; }
    }
}
