namespace MySql.Data.Types
{
    public partial class CollectionCapType : IStorageBufferBuffered
    {
    }
}
