/*
 * Plain entity holding one company row, one property per column, with no behaviour of its own;
 * every text field may be null and nothing here checks it.
 */
using System;

namespace NorbeRia.Data;

/// <summary>
/// The company that owns the data; the program reads the first row.
/// </summary>
public class company
{
    public int Id { get; set; }

    public string Name1 { get; set; }

    public string Name2 { get; set; }

    public string Address1 { get; set; }

    public string Address2 { get; set; }

    public string Tel1 { get; set; }

    public string Tel2 { get; set; }

    public string Fax { get; set; }

    public string Email { get; set; }

    public string Website { get; set; }

    public string PoBox { get; set; }

    public string RegNo { get; set; }

    public string VatNo { get; set; }

    /// <summary>
    /// The logo is kept as raw image bytes; turning them into a picture is up to the code that
    /// reads the row.
    /// </summary>
    public byte[] Logo { get; set; }

    public string Note { get; set; }

    /// <summary>
    /// The audit stamps are nullable, so a row written without them still loads.
    /// </summary>
    public DateTime? CreatedAt { get; set; }

    public string CreatedBy { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public string UpdatedBy { get; set; }
}
