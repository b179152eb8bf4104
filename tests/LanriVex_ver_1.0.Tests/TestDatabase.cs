using System.Configuration;
using System.Data.Entity.Core.EntityClient;
using MySql.Data.MySqlClient;

namespace LanriVex_ver_1._0.Tests
{
    /// <summary>
    /// Puts rows into the tests' own database (the one the tests' config names) and empties it.
    /// </summary>
    public static class TestDatabase
    {
        private static readonly string ConnectionString = new EntityConnectionStringBuilder(
            ConfigurationManager.ConnectionStrings["WelteTraDBEntities3"].ConnectionString).ProviderConnectionString;

        private static readonly string[] Tables =
        {
            "pending_amounts", "sale_return_bill_detail", "sale_return_bill", "sale_bill_detail", "sale_bill",
            "reciepts_detail", "reciepts", "special_customer", "stock", "artical", "customer"
        };

        /// <summary>Runs one statement whose values are @p0, @p1, ...; returns the affected rows.</summary>
        public static int Execute(string sql, params object[] values)
        {
            using (var connection = new MySqlConnection(ConnectionString))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        public static void Clear()
        {
            foreach (var table in Tables)
            {
                Execute("DELETE FROM " + table);
            }
        }
    }
}
