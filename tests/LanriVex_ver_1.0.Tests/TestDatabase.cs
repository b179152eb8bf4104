/*
 * Gives tests raw SQL access to the database named by the tests' own config, for seeding, reading
 * back and emptying it. Each call opens its own MySQL connection, binds the values as @p0, @p1 and
 * so on by position, runs one statement and disposes everything. Rows turns each result row into
 * one space-joined string, which the tests compare with literal text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Data.Entity.Core.EntityClient;
using MySql.Data.MySqlClient;

namespace LanriVex_ver_1._0.Tests
{
    /// <summary>
    /// Puts rows into the tests' own database (the one the tests' config names) and empties it.
    /// </summary>
    public static class TestDatabase
    {
        /// <summary>
        /// The config entry is an Entity Framework connection string, so only its inner provider
        /// part is kept for MySqlConnection.
        /// </summary>
        private static readonly string ConnectionString = new EntityConnectionStringBuilder(
            ConfigurationManager.ConnectionStrings["WelteTraDBEntities3"].ConnectionString).ProviderConnectionString;

        /// <summary>
        /// Detail tables come before their bill tables and customer comes last. Clear deletes in
        /// this order so that referring rows go before the rows they refer to, because the schema
        /// enforces foreign keys.
        /// </summary>
        private static readonly string[] Tables =
        {
            "pending_amounts", "sale_return_bill_detail", "sale_return_bill", "sale_bill_detail", "sale_bill",
            "reciepts_detail", "reciepts", "special_customer", "stock", "artical", "customer"
        };

        /// <summary>Runs one statement whose values are @p0, @p1, ...; returns the affected rows.</summary>
        public static int Execute(string sql, params object[] values)
        {
            // With no values, params gives an empty array and no parameters are added.
            return Run(sql, values, command => command.ExecuteNonQuery());
        }

        /// <summary>The rows of a query, each as its values joined by spaces.</summary>
        public static List<string> Rows(string sql, params object[] values)
        {
            return Run(sql, values, command =>
            {
                var rows = new List<string>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // string.Join calls ToString on each value, so booleans read "True" or
                        // "False" and decimals keep their stored scale, such as "125.00".
                        rows.Add(string.Join(" ", Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue)));
                    }
                }
                return rows;
            });
        }

        private static T Run<T>(string sql, object[] values, Func<MySqlCommand, T> run)
        {
            using (var connection = new MySqlConnection(ConnectionString))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // The name comes from the value's position, so the first value fills @p0 and
                    // the same name may appear more than once in the SQL.
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                // The connection opens only after the parameters are bound. It closes when the
                // using block ends, even if the statement throws.
                connection.Open();
                return run(command);
            }
        }

        public static void Clear()
        {
            foreach (var table in Tables)
            {
                // DELETE leaves table definitions in place and, for each call, runs on its own
                // connection.
                Execute("DELETE FROM " + table);
            }
        }
    }
}
