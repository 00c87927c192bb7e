namespace MySql.Data.MySqlClient
{
    public partial class LogPermissionWindows
    {
        public LogPermissionWindows(string name, int doorX, int doorY, double doorZ, int doorDirection, string heightmap, string publicItems, bool club)
        {
            throw new global::System.NotImplementedException();
        }
    }
}
