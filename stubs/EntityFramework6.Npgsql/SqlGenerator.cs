// Small replacement for the EF6 provider for PostgreSQL: turns EF's command trees into PostgreSQL,
// each relational step a plain sub-select, every constant sent as a parameter.
using System;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;
using Npgsql;

namespace EntityFramework6.Npgsql
{
    internal class SqlGenerator
    {
        private readonly NpgsqlCommand command;

        public SqlGenerator(NpgsqlCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree) => tree switch
        {
            DbQueryCommandTree query => Sql(query.Query),
            DbInsertCommandTree insert => $"INSERT INTO {Target(insert.Target)} ({string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Column(c.Property)))})"
                + $" VALUES ({string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Sql(c.Value)))}){Returning(insert.Returning)}",
            DbUpdateCommandTree update => $"UPDATE {Target(update.Target)} SET {string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Column(c.Property) + " = " + Sql(c.Value)))}"
                + $" WHERE {Sql(update.Predicate)}{Returning(update.Returning)}",
            DbDeleteCommandTree delete => $"DELETE FROM {Target(delete.Target)} WHERE {Sql(delete.Predicate)}",
            _ => throw new NotSupportedException(tree.CommandTreeKind.ToString())
        };

        /// <summary>
        /// Only filters, projections, scans and simple predicates are translated here. Sorting,
        /// joins, grouping, limits and function calls all throw NotSupportedException, although the
        /// real provider translates them.
        /// </summary>
        private string Sql(DbExpression e) => e switch
        {
            DbScanExpression scan => "SELECT * FROM " + Table(scan),
            DbFilterExpression filter => $"SELECT * FROM {From(filter.Input)} WHERE {Sql(filter.Predicate)}",
            DbProjectExpression project => $"SELECT {Columns(project.Projection)} FROM {From(project.Input)}",
            DbPropertyExpression property => $"{Sql(property.Instance)}.{Quote(property.Property.Name)}",
            DbVariableReferenceExpression variable => Quote(variable.VariableName),
            DbComparisonExpression comparison => $"({Sql(comparison.Left)} {Operator(comparison.ExpressionKind)} {Sql(comparison.Right)})",
            DbAndExpression and => $"({Sql(and.Left)} AND {Sql(and.Right)})",
            DbOrExpression or => $"({Sql(or.Left)} OR {Sql(or.Right)})",
            DbNotExpression not => $"(NOT {Sql(not.Argument)})",
            DbIsNullExpression isNull => $"({Sql(isNull.Argument)} IS NULL)",
            DbNullExpression => "NULL",
            DbConstantExpression constant => Parameter(constant.Value),
            DbParameterReferenceExpression parameter => "@" + parameter.ParameterName,
            _ => throw new NotSupportedException(e.ExpressionKind.ToString())
        };

        private string Parameter(object value)
        {
            var name = "c" + command.Parameters.Count;
            command.Parameters.Add(new NpgsqlParameter(name, value));
            return "@" + name;
        }

        private string From(DbExpressionBinding binding) => $"({Sql(binding.Expression)}) AS {Quote(binding.VariableName)}";

        private string Target(DbExpressionBinding binding) => $"{Table((DbScanExpression)binding.Expression)} AS {Quote(binding.VariableName)}";

        private static string Table(DbScanExpression scan) => Quote(((EntitySet)scan.Target).Table ?? scan.Target.Name);

        private static string Column(DbExpression property) => Quote(((DbPropertyExpression)property).Property.Name);

        private string Columns(DbExpression projection)
        {
            var row = (DbNewInstanceExpression)projection;
            var members = ((StructuralType)row.ResultType.EdmType).Members;
            return string.Join(", ", row.Arguments.Select((argument, i) => Sql(argument) + " AS " + Quote(members[i].Name)));
        }

        private string Returning(DbExpression returning) => returning == null ? "" : " RETURNING " + Columns(returning);

        private static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        private static string Operator(DbExpressionKind kind) => kind switch
        {
            DbExpressionKind.Equals => "=",
            DbExpressionKind.NotEquals => "<>",
            DbExpressionKind.LessThan => "<",
            DbExpressionKind.LessThanOrEquals => "<=",
            DbExpressionKind.GreaterThan => ">",
            _ => ">="
        };
    }
}
