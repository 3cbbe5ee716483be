/*
 * Holds a status row that accounts, transactions and vehicles all reference, with its name, color
 * and an integer Type.
 */
using System;
using System.Collections.Generic;

namespace NorbeRia.Data;

public class status
{
    public int Id { get; set; }

    public string Name { get; set; }

    public int Type { get; set; }

    public string BgColor { get; set; }

    /// <summary>
    /// Each collection starts empty, not null, and lists the rows of that entity type that
    /// reference this status.
    /// </summary>
    public virtual ICollection<account> account { get; set; } = new HashSet<account>();

    public virtual ICollection<transaction> transaction { get; set; } = new HashSet<transaction>();

    public virtual ICollection<vehicle> vehicle { get; set; } = new HashSet<vehicle>();
}
