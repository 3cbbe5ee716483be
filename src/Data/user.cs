/*
 * Holds one user row with a display name, login fields, last connection time, a privileges string,
 * an active flag and created and updated stamps. It has no navigation properties, so Privileges is
 * not linked to privilege rows here.
 */
using System;

namespace NorbeRia.Data;

public class user
{
    public int Id { get; set; }

    public string Name { get; set; }

    public string Username { get; set; }

    public string Password { get; set; }

    public DateTime? LastConnection { get; set; }

    public string Privileges { get; set; }

    public bool Active { get; set; }

    public DateTime? CreatedAt { get; set; }

    public string CreatedBy { get; set; }

    public DateTime? UpdatedAt { get; set; }

    public string UpdatedBy { get; set; }
}
