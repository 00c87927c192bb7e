namespace MySql.Data.MySqlClient
{
    /// <summary>
    /// The wheel of fortune: it turns as the bottle does (FieldProvider), and its Next stops it
    /// on a number from 1 to 10.
    /// </summary>
    public class IconEnum : FieldProvider
    {
    }
}
