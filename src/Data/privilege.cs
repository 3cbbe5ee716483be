/*
 * Holds a lookup row with two name columns and no navigation properties.
 */
namespace NorbeRia.Data;

public class privilege
{
    /// <summary>
    /// Its key property is spelled ID, not Id as on the other entities.
    /// </summary>
    public int ID { get; set; }

    public string NameEn { get; set; }

    public string NameAr { get; set; }
}
