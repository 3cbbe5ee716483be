using System.Collections.Generic;

namespace NorbeRia.Data;

/// <summary>
/// Group of definitions (mark, type, site, ...); definition.Did points here.
/// </summary>
public class definitiongroup
{
    public int Id { get; set; }

    public string NameEn { get; set; }

    public string NameFr { get; set; }

    public virtual ICollection<definition> definition { get; set; } = new HashSet<definition>();
}
