namespace NorbeRia.Data;

/// <summary>
/// One changed column of an audited row: its name with the value before and after.
/// </summary>
public class auditentry
{
    public int Id { get; set; }

    public int AuditId { get; set; }

    public string ColumnName { get; set; }

    public string OldValue { get; set; }

    public string NewValue { get; set; }

    public virtual audit audit { get; set; }
}
