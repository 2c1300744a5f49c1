// Stand-in for the EntityFramework6.Npgsql package, which NuGet does not serve here: writes PMA's queries as PostgreSQL for Npgsql.
using System;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.SqlServer;
using System.Linq;
using NpgsqlTypes;

namespace Npgsql
{
    public class NpgsqlServices : DbProviderServices
    {
        public static readonly NpgsqlServices Instance = new NpgsqlServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // Uses the SQL Server manifest, where the package supplies its own PostgreSQL type
            // manifest.
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            // Only query trees pass this cast, and Sql turns only a few expression kinds into
            // text; the package also builds insert, update and delete commands.
            var command = new NpgsqlCommand(Sql(((DbQueryCommandTree)commandTree).Query));
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(parameter.Key, NpgsqlDbType.Text);
            return CreateCommandDefinition(command);
        }

        static string Sql(DbExpression expression)
        {
            switch (expression)
            {
                case DbScanExpression scan:
                    return "SELECT * FROM " + scan.Target.Name;
                case DbFilterExpression filter:
                    return "SELECT *" + From(filter.Input) + " WHERE " + Sql(filter.Predicate);
                case DbProjectExpression project:
                    return "SELECT " + Sql(project.Projection) + From(project.Input);
                case DbNewInstanceExpression row:
                    return string.Join(", ", row.Arguments.Select(Sql));
                case DbPropertyExpression property:
                    return Sql(property.Instance) + "." + property.Property.Name;
                case DbVariableReferenceExpression variable:
                    return variable.VariableName;
                case DbParameterReferenceExpression parameter:
                    return "@" + parameter.ParameterName;
                case DbIsNullExpression isNull:
                    return "(" + Sql(isNull.Argument) + " IS NULL)";
                case DbAndExpression and:
                    return "(" + Sql(and.Left) + " AND " + Sql(and.Right) + ")";
                case DbOrExpression or:
                    return "(" + Sql(or.Left) + " OR " + Sql(or.Right) + ")";
                case DbComparisonExpression equals when equals.ExpressionKind == DbExpressionKind.Equals:
                    return "(" + Sql(equals.Left) + " = " + Sql(equals.Right) + ")";
                default:
                    throw new NotSupportedException(expression.ExpressionKind.ToString());
            }
        }

        static string From(DbExpressionBinding input)
        {
            return " FROM (" + Sql(input.Expression) + ") AS " + input.VariableName;
        }
    }
}
