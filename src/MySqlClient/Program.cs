namespace MySql.Data.MySqlClient
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            MySql.Data.Types.TimePermission.Run(args);
        }
    }
}
