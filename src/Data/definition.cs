/*
 * Holds a definition row. Each row belongs to one definitiongroup, and accounts, transactions and
 * vehicles point at it through several separate associations, so one definition can be used in
 * different roles by the same entity type. The row also has a name, notes, a color, an optional
 * AlertsDays value and created and updated stamps.
 */
using System;
using System.Collections.Generic;

namespace NorbeRia.Data;

public class definition
{
    public int Id { get; set; }

    public int Did { get; set; }

    public string Name { get; set; }

    public string Notes { get; set; }

    public string BgColor { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string CreatedBy { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public string UpdatedBy { get; set; }

    public int? AlertsDays { get; set; }

    public virtual ICollection<account> account { get; set; } = new HashSet<account>();

    public virtual definitiongroup definitiongroup { get; set; }

    /// <summary>
    /// transaction, transaction1 and transaction2 mirror the three definition references on
    /// transaction. vehicle through vehicle3 mirror the four references on vehicle. The number
    /// suffix alone does not tell which foreign key each collection follows.
    /// </summary>
    public virtual ICollection<transaction> transaction { get; set; } = new HashSet<transaction>();

    public virtual ICollection<transaction> transaction1 { get; set; } = new HashSet<transaction>();

    public virtual ICollection<transaction> transaction2 { get; set; } = new HashSet<transaction>();

    public virtual ICollection<vehicle> vehicle { get; set; } = new HashSet<vehicle>();

    public virtual ICollection<vehicle> vehicle1 { get; set; } = new HashSet<vehicle>();

    public virtual ICollection<vehicle> vehicle2 { get; set; } = new HashSet<vehicle>();

    public virtual ICollection<vehicle> vehicle3 { get; set; } = new HashSet<vehicle>();
}
