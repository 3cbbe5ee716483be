/*
 * Holds nullable audit timestamps and user names for creation and last update.
 */
using System;

namespace NorbeRia
{
   public class BaseEntity
    {
        public DateTime? CreatedAt { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? UpdatedAt { get; set; }
        public string UpdatedBy { get; set; }

    }
}
