/*
 * Holds one account row with contact fields, notes, created and updated stamps, and references to
 * its type, status and one definition.
 */
using System;

namespace NorbeRia.Data;

public class account
{
    public int Id { get; set; }

    public int TypeId { get; set; }

    public string Name { get; set; }

    public string Phone { get; set; }

    public string Address { get; set; }

    public int? SiteId { get; set; }

    public string Email { get; set; }

    public string Notes { get; set; }

    public int StatusId { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string CreatedBy { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public string UpdatedBy { get; set; }

    /// <summary>
    /// These references are virtual so they can load lazily when proxies are enabled. The name
    /// definition does not show which id column backs it.
    /// </summary>
    public virtual account_type account_type { get; set; }

    public virtual status status { get; set; }

    public virtual definition definition { get; set; }
}
