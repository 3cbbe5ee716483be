/*
 * Holds one transaction for a vehicle. It has a required date, vehicle, type id and status, plus
 * optional price, issue and expiry dates, image text, company id and notes.
 */
using System;

namespace NorbeRia.Data;

public class transaction
{
    public int Id { get; set; }

    public DateTime Date { get; set; }

    public int VehicleId { get; set; }

    public int TransactionTypeId { get; set; }

    public int? VehicleStateId { get; set; }

    public double? Price { get; set; }

    public DateTime? IssueDate { get; set; }

    public DateTime? ExpiryDate { get; set; }

    public string Image { get; set; }

    public int? CompanyId { get; set; }

    public int StatusId { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string CreatedBy { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public string UpdatedBy { get; set; }

    public string Notes { get; set; }

    /// <summary>
    /// There are three definition references, and their numbering alone does not show which id
    /// column each one uses.
    /// </summary>
    public virtual definition definition { get; set; }

    public virtual definition definition1 { get; set; }

    public virtual definition definition2 { get; set; }

    public virtual status status { get; set; }

    public virtual vehicle vehicle { get; set; }
}
