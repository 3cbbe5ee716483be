using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.XtraVerticalGrid;

namespace NorbeRia.Tools
{
    /// <summary>
    /// The object a property grid shows for a list of unbound rows: each row added is one property
    /// of it, named by the row's field name, captioned and described by the row and holding the
    /// row's value in the row's type, so the grid edits it with the editor of that type.
    /// </summary>
    public class MyPropertyGrid : ICustomTypeDescriptor
    {
        private readonly List<UnboundRow> _rows = new();

        public MyPropertyGrid(PropertyGridControl propertyGrid)
        {
            PropertyGrid = propertyGrid;
        }

        /// <summary>The grid this object is made for.</summary>
        public PropertyGridControl PropertyGrid { get; }

        public void AddUnboundRow(UnboundRow row)
        {
            _rows.Add(row);
        }

        public PropertyDescriptorCollection GetProperties() =>
            new(_rows.Select(r => (PropertyDescriptor)new UnboundRowDescriptor(r)).ToArray());

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) => GetProperties();

        public object GetPropertyOwner(PropertyDescriptor pd) => this;

        public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(this, true);

        public string GetClassName() => TypeDescriptor.GetClassName(this, true);

        public string GetComponentName() => TypeDescriptor.GetComponentName(this, true);

        public TypeConverter GetConverter() => TypeDescriptor.GetConverter(this, true);

        public EventDescriptor GetDefaultEvent() => null;

        public PropertyDescriptor GetDefaultProperty() => null;

        public object GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);

        public EventDescriptorCollection GetEvents() => EventDescriptorCollection.Empty;

        public EventDescriptorCollection GetEvents(Attribute[] attributes) => EventDescriptorCollection.Empty;

        /// <summary>Reads and writes one row's value as a property of MyPropertyGrid.</summary>
        private class UnboundRowDescriptor : PropertyDescriptor
        {
            private readonly UnboundRow _row;

            public UnboundRowDescriptor(UnboundRow row) : base(row.FieldName, null)
            {
                _row = row;
            }

            public override string DisplayName => string.IsNullOrEmpty(_row.MyDisplayName) ? _row.FieldName : _row.MyDisplayName;
            public override string Description => _row.MyDescription ?? "";
            public override Type ComponentType => typeof(MyPropertyGrid);
            public override Type PropertyType => _row.MyType;
            public override bool IsReadOnly => false;
            public override bool CanResetValue(object component) => false;
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) => false;
            public override object GetValue(object component) => _row.MyValue;

            public override void SetValue(object component, object value)
            {
                _row.MyValue = UnboundRow.ConvertTo(value, _row.MyType);
                OnValueChanged(component, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// One row of a MyPropertyGrid: a field name, the type the value is edited in, the value, and
    /// the caption and description the grid shows.
    /// </summary>
    public class UnboundRow
    {
        /// <param name="fieldName">The property name; the grid's row field name.</param>
        /// <param name="type">The value's type (bool, int, double, string...).</param>
        /// <param name="value">The value, converted to the type; text that does not convert gives
        /// the type's default value.</param>
        public UnboundRow(string fieldName, Type type, object value)
        {
            FieldName = fieldName;
            MyType = type ?? typeof(string);
            MyValue = ConvertTo(value, MyType);
        }

        public string FieldName { get; }
        public Type MyType { get; }
        public object MyValue { get; set; }
        public string MyDisplayName { get; set; }
        public string MyDescription { get; set; }

        internal static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
            try
            {
                return Convert.ChangeType(value, type, CultureInfo.CurrentCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
        }
    }
}
