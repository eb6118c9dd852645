namespace Jalrevik.TeldeRa
{
    /// <summary>
    /// Not the same type as TeldeRa.Parser.EntityType; files that import both namespaces must
    /// qualify the name.
    /// </summary>
    public enum EntityType
    {
        Input,
        Output
    }
}
