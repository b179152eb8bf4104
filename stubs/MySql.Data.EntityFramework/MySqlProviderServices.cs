// Stand-in for the MySQL EF6 provider (MySql.Data.EntityFramework), which is not served here:
// hands every command that Entity Framework builds to MySql.Data. Function imports run as stored
// procedures; queries are turned into SQL by SqlGenerator.
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using MySql.Data.MySqlClient;

namespace MySql.Data.EntityFramework
{
    public class MySqlProviderServices : DbProviderServices
    {
        public static readonly MySqlProviderServices Instance = new MySqlProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new MySqlCommand();
            var function = commandTree as DbFunctionCommandTree;
            if (function != null)
            {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = function.EdmFunction.Name;
            }
            else
            {
                command.CommandText = new SqlGenerator().Generate(((DbQueryCommandTree)commandTree).Query);
            }
            foreach (var parameter in commandTree.Parameters)
            {
                command.Parameters.Add(new MySqlParameter { ParameterName = parameter.Key, DbType = DbTypeOf(parameter.Value) });
            }
            return CreateCommandDefinition(command);
        }

        private static DbType DbTypeOf(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                default: return DbType.String;
            }
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "10.11";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new MySqlProviderManifest();
        }

        // MariaDB has no MARS: a strategy that may retry makes EF buffer function results, so a
        // second command can run while the first result is still being read.
        public override object GetService(Type type, object key)
        {
            if (type == typeof(Func<IDbExecutionStrategy>))
            {
                return (Func<IDbExecutionStrategy>)(() => new BufferingExecutionStrategy());
            }
            return base.GetService(type, key);
        }

        private class BufferingExecutionStrategy : DbExecutionStrategy
        {
            protected override bool ShouldRetryOn(Exception exception)
            {
                return false;
            }
        }
    }
}
