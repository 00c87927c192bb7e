// Stand-in for the string decoder that the original program ships (AnimateExpression.Auto).
// It decodes nothing and holds no text: each key answers with a placeholder made of the key.
namespace MySql.Data.MySqlClient
{
    public static class AnimateExpression
    {
        public static string Auto(int key)
        {
            return "#" + key;
        }
    }
}
