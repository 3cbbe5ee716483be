using System;
using System.Data.Entity.Validation;
using System.Text;

namespace NorbeRia.Tools
{
    /// <summary>
    /// Wraps a DbEntityValidationException so that Message tells which fields of which entities
    /// failed validation and why (EF's own message only says to look at EntityValidationErrors).
    /// </summary>
    public class FormattedDbEntityValidationException : Exception
    {
        public FormattedDbEntityValidationException(DbEntityValidationException innerException)
            : base(null, innerException)
        {
        }

        public override string Message
        {
            get
            {
                if (!(InnerException is DbEntityValidationException ex)) return base.Message;
                var sb = new StringBuilder();
                sb.AppendLine("Validation failed:");
                foreach (var result in ex.EntityValidationErrors)
                {
                    var entity = result.Entry?.Entity?.GetType();
                    // EF may hand back a generated proxy type; the model class is its base.
                    if (entity != null && entity.Namespace == "System.Data.Entity.DynamicProxies") entity = entity.BaseType;
                    foreach (var error in result.ValidationErrors)
                        sb.AppendLine($"- {entity?.Name}.{error.PropertyName}: {error.ErrorMessage}");
                }
                return sb.ToString().TrimEnd();
            }
        }
    }
}
