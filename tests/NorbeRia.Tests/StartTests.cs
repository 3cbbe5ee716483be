using MySql.Data.MySqlClient;
using NorbeRia.Properties;
using NorbeRia.Tools;
using Xunit;

namespace NorbeRia.Tests
{
    public class StartTests
    {
        [Fact]
        public void ConnectionStringComesFromTheSavedSettings()
        {
            var csb = new MySqlConnectionStringBuilder(MyConnection.ConString());
            Assert.Equal(Settings.Default.DbIP, csb.Server);
            Assert.Equal("norberia", csb.UserID);
            Assert.Equal("norberia", csb.Password);
            Assert.Equal(Settings.Default.DbName, csb.Database);

            var withoutDb = new MySqlConnectionStringBuilder(MyConnection.ConString(false, pass: "typed", withNewPass: true));
            Assert.Equal("", withoutDb.Database);
            Assert.Equal("typed", withoutDb.Password);
        }
    }
}
