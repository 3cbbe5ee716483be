/*
 * Lists two formats with implicit values, Binary = 0 and Document = 1, so reordering the members
 * changes those values.
 */
namespace NorbeRia.Tools
{
    public enum SerializedFormat
    {
        Binary,
        Document
    }
}
