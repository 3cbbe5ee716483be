using System;

namespace NorbeRia.Data;

/// <summary>
/// A program option; Value is text and Type tells how to read it (Bool, Int, Number, String).
/// </summary>
public class option
{
    public int Id { get; set; }

    public string Key { get; set; }

    public string Value { get; set; }

    public string Type { get; set; }

    public bool Active { get; set; }

    public string Notes { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string CreatedBy { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public string UpdatedBy { get; set; }
}
