/*
 * Records one action, who made it and when, and collects its auditentry rows.
 */
using System;
using System.Collections.Generic;

namespace NorbeRia.Data;

public class audit
{
    public int Id { get; set; }

    public string Action { get; set; }

    /// <summary>
    /// TableName and TableId are plain values with no navigation property to the row they name.
    /// </summary>
    public int? TableId { get; set; }

    public string TableName { get; set; }

    public string Notes { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string CreatedBy { get; set; }

    public virtual ICollection<auditentry> auditentry { get; set; } = new HashSet<auditentry>();
}
