/*
 * Holds an account type lookup row with a name and a background color.
 */
using System.Collections.Generic;

namespace NorbeRia.Data;

public class account_type
{
    public int Id { get; set; }

    public string Name { get; set; }

    public string BgColor { get; set; }

    /// <summary>
    /// Starts empty rather than null, so accounts can be added right away.
    /// </summary>
    public virtual ICollection<account> account { get; set; } = new HashSet<account>();
}
