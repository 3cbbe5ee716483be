/*
 * Stamps audit fields on pending entities by reflection, passes every added, modified or deleted
 * entry to TrackChanges, and only then runs the base save.
 */
using System;
using NorbeRia.Data;
using NorbeRia.Tools;
using System.Data.Entity;
using System.Linq;
using System.Reflection;

namespace NorbeRia
{
    public class DbContext : Entities
    {
        public override int SaveChanges()
        {
            // ToList takes a snapshot of the entries before the loop sets values on them.
            var modifiedEntities = ChangeTracker.Entries().Where(e => e.State == EntityState.Added || e.State == EntityState.Deleted || e.State == EntityState.Modified).ToList();

            foreach (var entry in modifiedEntities)
            {
                var entityType = entry.Entity.GetType();

                // Only CreatedAt is checked; the other setters use ?. so a missing property is
                // skipped.
                if (entityType.HasProperty(nameof(BaseEntity.CreatedAt)))
                {
                    // Deleted entries get no stamp but still reach TrackChanges.
                    switch (entry.State)
                    {
                        case EntityState.Added:
                            entityType.GetProperty(nameof(BaseEntity.CreatedAt))?.SetValue(entry.Entity, DateTime.Now, null);
                            entityType.GetProperty(nameof(BaseEntity.CreatedBy))?.SetValue(entry.Entity, MyInformation.User.Username, null);
                            break;
                        case EntityState.Modified:
                            entityType.GetProperty(nameof(BaseEntity.UpdatedAt))?.SetValue(entry.Entity, DateTime.Now, null);
                            entityType.GetProperty(nameof(BaseEntity.UpdatedBy))?.SetValue(entry.Entity, MyInformation.User.Username, null);
                            break;
                    }
                }

                // This runs even for entities without CreatedAt.
                this.TrackChanges(entry);
            }

            return base.SaveChanges();
        }
    }
}
