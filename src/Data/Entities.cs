/*
 * Gives Entity Framework 6 access to the database through one DbSet per table, for querying and
 * change tracking. Three wrapper methods also run function imports through the underlying
 * ObjectContext. The model comes from the metadata named in the connection string, not from these
 * classes. Those wrapper calls hit the database directly, so entities already loaded into the
 * context keep their old values.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
namespace NorbeRia.Data
{
public class Entities : System.Data.Entity.DbContext
{
    /// <summary>
    /// Looks up the connection string named Entities in the application configuration, and Entity
    /// Framework throws if no entry has that name.
    /// </summary>
    public Entities()
        : base("name=Entities")
    {
    }

    /// <summary>
    /// Entity Framework calls this only when it would build the model by Code First, which happens
    /// when the named connection string carries no model metadata. Throwing here stops a model from
    /// being inferred out of these classes.
    /// </summary>
    protected override void OnModelCreating(DbModelBuilder modelBuilder)
    {
        throw new UnintentionalCodeFirstException();
    }


    /// <summary>
    /// The sets are virtual, so a derived context can override them.
    /// </summary>
    public virtual DbSet<account> account { get; set; }

    public virtual DbSet<account_type> account_type { get; set; }

    public virtual DbSet<audit> audit { get; set; }

    public virtual DbSet<auditentry> auditentry { get; set; }

    public virtual DbSet<company> company { get; set; }

    public virtual DbSet<definition> definition { get; set; }

    public virtual DbSet<definitiongroup> definitiongroup { get; set; }

    public virtual DbSet<option> option { get; set; }

    public virtual DbSet<privilege> privilege { get; set; }

    public virtual DbSet<status> status { get; set; }

    public virtual DbSet<transaction> transaction { get; set; }

    public virtual DbSet<user> user { get; set; }

    public virtual DbSet<vehicle> vehicle { get; set; }

    /// <summary>
    /// Runs the UpdateAid function import. A null argument still becomes a parameter, typed int
    /// with no value, so for UpdateAid(5, null, 2) NewAid reaches the database as NULL. The return
    /// value is the count that ExecuteFunction reports.
    /// </summary>
    public virtual int UpdateAid(Nullable<int> oldAid, Nullable<int> newAid, Nullable<int> newType)
    {
        var oldAidParameter = oldAid.HasValue ?
            new ObjectParameter("OldAid", oldAid) :
            new ObjectParameter("OldAid", typeof(int));

        var newAidParameter = newAid.HasValue ?
            new ObjectParameter("NewAid", newAid) :
            new ObjectParameter("NewAid", typeof(int));

        var newTypeParameter = newType.HasValue ?
            new ObjectParameter("NewType", newType) :
            new ObjectParameter("NewType", typeof(int));

        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateAid", oldAidParameter, newAidParameter, newTypeParameter);
    }

    /// <summary>
    /// Uses the same pattern with strings, where typeof(string) keeps a null argument's declared
    /// type. For example, UpdateBarcode(null, "X") sends OldCode as NULL and NewCode as X.
    /// </summary>
    public virtual int UpdateBarcode(string oldCode, string newCode)
    {
        var oldCodeParameter = oldCode != null ?
            new ObjectParameter("OldCode", oldCode) :
            new ObjectParameter("OldCode", typeof(string));

        var newCodeParameter = newCode != null ?
            new ObjectParameter("NewCode", newCode) :
            new ObjectParameter("NewCode", typeof(string));

        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateBarcode", oldCodeParameter, newCodeParameter);
    }

    /// <summary>
    /// The parameter names OldItem and NewItem must match the names declared by the function import
    /// for the call to bind.
    /// </summary>
    public virtual int UpdateItem(string oldItem, string newItem)
    {
        var oldItemParameter = oldItem != null ?
            new ObjectParameter("OldItem", oldItem) :
            new ObjectParameter("OldItem", typeof(string));

        var newItemParameter = newItem != null ?
            new ObjectParameter("NewItem", newItem) :
            new ObjectParameter("NewItem", typeof(string));

        return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("UpdateItem", oldItemParameter, newItemParameter);
    }
}

}
