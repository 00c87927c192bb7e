using MySql.Data.MySqlClient;
using MySql.Data.MySqlClient.Properties;
using Xunit;

public class WireTests
{
    [Fact]
    public void ReaderReadsWhatTheEncoderWrites()
    {
        EnumSmtp message = new EnumSmtp(5u);
        foreach (int value in new[] { 0, 3, -7, 100, 70000, -123456789 })
            message.Remove(value);
        NumberEventHost reader = new NumberEventHost(5, message.Block.ToArray());
        foreach (int value in new[] { 0, 3, -7, 100, 70000, -123456789 })
            Assert.Equal(value, reader.Binding());
    }
}
