namespace MySql.Data.Types
{
    /// <summary>
    /// A ban: its kind (an address or a user name), the banned text, the reason and when it ends.
    /// </summary>
    public class CmsModel
    {
        public VerticalScreen Transition;
        public string Plaintext;
        public string Name;
        public double Progress;

        public CmsModel(VerticalScreen transition, string plaintext, string name, double progress)
        {
            this.Transition = transition;
            this.Plaintext = plaintext;
            this.Name = name;
            this.Progress = progress;
        }
    }
}
