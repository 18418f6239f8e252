/*
 * Wraps a sales order's last modified timestamp as a DateTime value.
 */
using System;

namespace KF_BAL.Myob
{
    public class LastModified
    {
        public DateTime value { get; set; }
    }
}
