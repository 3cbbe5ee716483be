using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using NorbeRia.Data;

namespace NorbeRia.Tools
{
    public static class MyExtensions
    {
        /// <summary>True when the type has a public instance property of that name.</summary>
        public static bool HasProperty(this System.Type type, string name) =>
            type != null && type.GetProperties().Any(p => p.Name == name);

        /// <summary>
        /// Audit trail of one added, modified or deleted row (the audit tables themselves aside): one
        /// audit row (action, table, row id, when and by whom) and one auditentry per changed column
        /// with its old and new value. Both are added to the context and so saved with the change.
        /// The changes are tracked before the save, when an added row has no id yet: its audit row
        /// keeps TableId empty (its entries hold every new value).
        /// </summary>
        public static void TrackChanges(this System.Data.Entity.DbContext context, DbEntityEntry entry)
        {
            if (entry.Entity is audit || entry.Entity is auditentry) return;
            if (entry.State != EntityState.Added && entry.State != EntityState.Modified && entry.State != EntityState.Deleted) return;

            var objectContext = ((IObjectContextAdapter)context).ObjectContext;
            var stateEntry = objectContext.ObjectStateManager.GetObjectStateEntry(entry.Entity);
            var log = new audit
            {
                Action = entry.State.ToString(),
                TableName = stateEntry.EntitySet.Name,
                CreatedAt = DateTime.Now,
                CreatedBy = MyInformation.User?.Username
            };
            var keyName = stateEntry.EntitySet.ElementType.KeyMembers[0].Name;

            var names = entry.State == EntityState.Deleted ? entry.OriginalValues.PropertyNames : entry.CurrentValues.PropertyNames;
            foreach (var name in names)
            {
                if (name == keyName) continue; // TableId holds it
                var oldValue = entry.State == EntityState.Added ? null : Text(entry.OriginalValues[name]);
                var newValue = entry.State == EntityState.Deleted ? null : Text(entry.CurrentValues[name]);
                if (entry.State == EntityState.Modified && oldValue == newValue) continue;
                if (entry.State != EntityState.Modified && (oldValue ?? newValue) == null) continue;
                log.auditentry.Add(new auditentry { ColumnName = name, OldValue = oldValue, NewValue = newValue });
            }
            if (entry.State == EntityState.Modified && log.auditentry.Count == 0) return;

            if (entry.State != EntityState.Added)
                log.TableId = entry.OriginalValues[keyName] as int?;
            context.Set<audit>().Add(log);
        }

        static string Text(object value)
        {
            switch (value)
            {
                case null: return null;
                case byte[] bytes: return Convert.ToBase64String(bytes);
                case DateTime date: return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                default: return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>What a search lookup lists (MyInitialize).</summary>
        public enum Type
        {
            Status,
            Definition,
            Vehicle
        }

        /// <summary>Fills a search lookup editor; see the RepositoryItemSearchLookUpEdit overload.</summary>
        public static void MyInitialize(this SearchLookUpEdit edit, Type type, DbContext ctx, bool isRefresh = false,
            Func<bool, int> refresh = null, bool allowNullInput = false, bool showButtons = true,
            MyTypes.DefinitionGroup definitionGroup = 0, MyTypes.TypeAccount typeAccount = 0, bool allStatuses = false,
            bool activeOnly = false, MyTypes.StatusType? statusType = null)
        {
            edit.Properties.MyInitialize(type, ctx, isRefresh, refresh, allowNullInput, showButtons, definitionGroup,
                typeAccount, allStatuses, activeOnly, statusType);
        }

        /// <summary>
        /// Fills a search lookup (Id shown by Name) from ctx:
        /// Status: the statuses of statusType (vehicle statuses when none is given, as the vehicle
        /// views and form use), or every status when allStatuses is set (the account view's colour
        /// lookup); Definition: the definitions of definitionGroup; Vehicle: the vehicles.
        /// allowNullInput lets the user clear the value. With showButtons, a definition lookup gets a
        /// "+" button that opens the definitions list of its group and a vehicle lookup one that opens
        /// a new vehicle; afterwards refresh(true) reloads the caller's lookups and the row just added
        /// is picked. With isRefresh only the rows are reloaded (settings and buttons are already set).
        /// </summary>
        public static void MyInitialize(this RepositoryItemSearchLookUpEdit properties, Type type, DbContext ctx,
            bool isRefresh = false, Func<bool, int> refresh = null, bool allowNullInput = false, bool showButtons = true,
            MyTypes.DefinitionGroup definitionGroup = 0, MyTypes.TypeAccount typeAccount = 0, bool allStatuses = false,
            bool activeOnly = false, MyTypes.StatusType? statusType = null)
        {
            string[] columns = null;
            switch (type)
            {
                case Type.Status:
                    var statusQuery = ctx.status.AsQueryable();
                    if (!allStatuses)
                    {
                        var st = (int)(statusType ?? MyTypes.StatusType.VehicleStatus);
                        statusQuery = statusQuery.Where(s => s.Type == st);
                    }
                    properties.DataSource = statusQuery.OrderBy(s => s.Id).ToList();
                    columns = new[] { "Name" };
                    break;
                case Type.Definition:
                    var group = (int)definitionGroup;
                    properties.DataSource = ctx.definition.Where(s => s.Did == group).OrderBy(s => s.Name).ToList();
                    columns = new[] { "Name", "Notes" };
                    break;
                case Type.Vehicle:
                    properties.DataSource = ctx.vehicle.OrderBy(s => s.Name).ToList();
                    columns = new[] { "Name", "Plaque", "Chassis" };
                    break;
            }
            properties.DisplayMember = "Name";
            properties.ValueMember = "Id";
            if (isRefresh) return;

            properties.NullText = "";
            properties.AllowNullInput = allowNullInput ? DefaultBoolean.True : DefaultBoolean.False;
            if (properties.PopupView != null)
            {
                properties.PopupView.Columns.Clear();
                properties.PopupView.Columns.AddRange(columns.Select(c => new GridColumn { FieldName = c, Caption = c, Visible = true }).ToArray());
                properties.PopupView.OptionsView.ShowGroupPanel = false;
            }

            if (!showButtons || (type != Type.Definition && type != Type.Vehicle)) return;
            var add = new EditorButton(ButtonPredefines.Plus);
            properties.Buttons.AddRange(new[] { add });
            properties.ButtonClick += (sender, e) =>
            {
                if (e.Button != add) return;
                try
                {
                    // The newest id before and after tells whether a row was added, and which.
                    var group = (int)definitionGroup;
                    int LastId()
                    {
                        using (var db = new DbContext())
                            return type == Type.Definition
                                ? db.definition.Where(s => s.Did == group).OrderByDescending(s => s.Id).Select(s => s.Id).FirstOrDefault()
                                : db.vehicle.OrderByDescending(s => s.Id).Select(s => s.Id).FirstOrDefault();
                    }
                    if (type == Type.Definition)
                    {
                        if (!MyFunctions.HavePrivilege(MyTypes.Privilege.CompanyDefinitions)) return;
                    }
                    else if (!MyFunctions.HavePrivilege(MyTypes.Privilege.VehicleAdd) || !MyFunctions.AllowAddTranx(20)) return;

                    var before = LastId();
                    using (Form frm = type == Type.Definition ? new NorbeRia.List.FrmDefinitions(definitionGroup) : new NorbeRia.Manage.FrmManageVehicle())
                        frm.ShowDialog();
                    var after = LastId();
                    refresh?.Invoke(true);
                    if (after > before && sender is BaseEdit editor)
                        editor.EditValue = after;
                }
                catch (Exception ex)
                {
                    MyInformation.Msg.ShowErrorMessageWithLog(ex);
                }
            };
        }

        /// <summary>
        /// Makes every editor bound through this binding source write its value to the bound row as
        /// soon as the value changes (not only when the editor loses focus), then ends the edit, so
        /// the entity is up to date while the user is still in the editor.
        /// </summary>
        public static void EndEditEventOnChange(this BindingSource bindingSource)
        {
            var properties = bindingSource.CurrencyManager.GetItemProperties();
            foreach (Binding binding in bindingSource.CurrencyManager.Bindings)
            {
                if (!(binding.Control is BaseEdit edit)) continue;
                // A cleared editor writes null to a nullable column (not DBNull, which Mono's
                // binding cannot store in an int?).
                var propertyType = properties.Find(binding.BindingMemberInfo.BindingField, true)?.PropertyType;
                if (propertyType != null && (!propertyType.IsValueType || Nullable.GetUnderlyingType(propertyType) != null))
                    binding.DataSourceNullValue = null;
                edit.EditValueChanged += (_, _) =>
                {
                    try
                    {
                        binding.WriteValue();
                        bindingSource.EndEdit();
                    }
                    catch (Exception)
                    {
                        // A value the column cannot take (an empty required key) is left unwritten,
                        // as the binding itself does; the save's checks report the field.
                    }
                };
            }
        }
    }
}
