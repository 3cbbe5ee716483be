/*
 * Holds one vehicle row with a name, plaque, chassis, notes, a required status and several
 * optional id columns, plus four definition references and its transactions.
 */
using System;
using System.Collections.Generic;

namespace NorbeRia.Data;

public class vehicle
{
    public int Id { get; set; }

    public string Name { get; set; }

    public string Plaque { get; set; }

    public string Chassis { get; set; }

    public int? SiteId { get; set; }

    public int? TypeId { get; set; }

    public int? MarkId { get; set; }

    /// <summary>
    /// StatusId is required, while Status2Id is nullable. Only one status navigation property
    /// exists.
    /// </summary>
    public int StatusId { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string CreatedBy { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public string UpdatedBy { get; set; }

    public string Notes { get; set; }

    public int? Status2Id { get; set; }

    /// <summary>
    /// The numbered definition references do not show by name which nullable id column each
    /// follows.
    /// </summary>
    public virtual definition definition { get; set; }

    public virtual definition definition1 { get; set; }

    public virtual definition definition2 { get; set; }

    public virtual status status { get; set; }

    public virtual ICollection<transaction> transaction { get; set; } = new HashSet<transaction>();

    public virtual definition definition3 { get; set; }
}
