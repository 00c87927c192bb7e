namespace MySql.Data.Types
{
    /// <summary>
    /// A ban: its kind (an address or a user name), the banned text, the reason and when it ends.
    /// </summary>
    public class CmsModel
    {
        public VerticalScreen Type;
        public string Value;
        public string Reason;
        public double ExpireTime;

        public CmsModel(VerticalScreen type, string value, string reason, double expireTime)
        {
            this.Type = type;
            this.Value = value;
            this.Reason = reason;
            this.ExpireTime = expireTime;
        }
    }
}
