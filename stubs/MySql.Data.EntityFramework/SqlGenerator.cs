// Stand-in for the MySQL EF6 provider (MySql.Data.EntityFramework), which is not served here:
// turns the query trees of the context's LINQ (Find, Max, Where) into MariaDB SQL. Every
// relational node becomes a derived table named by its binding variable.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;

namespace MySql.Data.EntityFramework
{
    internal class SqlGenerator
    {
        // A GroupBy's aggregates read its group variable: that is the alias of its input.
        private readonly Dictionary<string, string> groupVariables = new Dictionary<string, string>();

        public string Generate(DbExpression query)
        {
            switch (query.ExpressionKind)
            {
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)query;
                    return "SELECT " + Columns((DbNewInstanceExpression)project.Projection) + " FROM " + Source(project.Input);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)query;
                    return "SELECT * FROM " + Source(filter.Input) + " WHERE " + Scalar(filter.Predicate);
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)query;
                    return "SELECT * FROM " + From(limit.Argument) + " AS `Limit1` LIMIT " + Scalar(limit.Limit);
                case DbExpressionKind.GroupBy:
                    var group = (DbGroupByExpression)query;
                    groupVariables[group.Input.GroupVariableName] = group.Input.VariableName;
                    var names = Row(group.ResultType).Properties.Select(p => Quote(p.Name)).ToList();
                    var columns = group.Keys.Select(Scalar).Concat(group.Aggregates.Select(Aggregate))
                        .Select((column, i) => column + " AS " + names[i]);
                    return "SELECT " + string.Join(", ", columns) + " FROM " + Source(group.Input.Expression, group.Input.VariableName)
                        + (group.Keys.Count > 0 ? " GROUP BY " + string.Join(", ", group.Keys.Select(Scalar)) : "");
                // Other query kinds, such as Sort or Join, throw NotSupportedException in this
                // stub, unlike the MySQL provider, which generates SQL for them.
                default:
                    throw new NotSupportedException(query.ExpressionKind.ToString());
            }
        }

        private string Columns(DbNewInstanceExpression row)
        {
            var names = ((RowType)row.ResultType.EdmType).Properties;
            return string.Join(", ", row.Arguments.Select((argument, i) => Scalar(argument) + " AS " + Quote(names[i].Name)));
        }

        private static RowType Row(TypeUsage collection)
        {
            return (RowType)((CollectionType)collection.EdmType).TypeUsage.EdmType;
        }

        private string Source(DbExpressionBinding binding)
        {
            return Source(binding.Expression, binding.VariableName);
        }

        private string Source(DbExpression input, string variable)
        {
            return From(input) + " AS " + Quote(variable);
        }

        private string From(DbExpression input)
        {
            var scan = input as DbScanExpression;
            return scan != null ? Quote(scan.Target.Table ?? scan.Target.Name) : "(" + Generate(input) + ")";
        }

        private string Aggregate(DbAggregate aggregate)
        {
            var function = (DbFunctionAggregate)aggregate;
            return function.Function.Name.ToUpperInvariant() + "(" + Scalar(function.Arguments[0]) + ")";
        }

        private string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return Scalar(property.Instance) + "." + Quote(property.Property.Name);
                case DbExpressionKind.VariableReference:
                    var name = ((DbVariableReferenceExpression)e).VariableName;
                    string alias;
                    return Quote(groupVariables.TryGetValue(name, out alias) ? alias : name);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Constant:
                    return Literal(((DbConstantExpression)e).Value);
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Equals:
                    var equals = (DbComparisonExpression)e;
                    return "(" + Scalar(equals.Left) + " = " + Scalar(equals.Right) + ")";
                case DbExpressionKind.And:
                    var and = (DbAndExpression)e;
                    return "(" + Scalar(and.Left) + " AND " + Scalar(and.Right) + ")";
                case DbExpressionKind.Or:
                    var or = (DbOrExpression)e;
                    return "(" + Scalar(or.Left) + " OR " + Scalar(or.Right) + ")";
                case DbExpressionKind.Not:
                    return "(NOT " + Scalar(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Scalar(((DbIsNullExpression)e).Argument) + " IS NULL)";
                // Other scalar kinds, such as less-than or greater-than comparisons and LIKE,
                // throw NotSupportedException in this stub, unlike the MySQL provider, which
                // translates them.
                default:
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        private static string Literal(object value)
        {
            if (value is string)
            {
                return "'" + ((string)value).Replace("\\", "\\\\").Replace("'", "''") + "'";
            }
            if (value is bool)
            {
                return (bool)value ? "1" : "0";
            }
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("\\'yyyy-MM-dd HH:mm:ss\\'", CultureInfo.InvariantCulture);
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static string Quote(string name)
        {
            return "`" + name.Replace("`", "``") + "`";
        }
    }
}
