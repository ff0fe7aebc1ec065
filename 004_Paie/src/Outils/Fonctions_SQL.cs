using Paie.Core.paie;

namespace Paie.Outils
{
    /// <summary>
    /// SQL fragments in the dialect of CoreConstantes.db_type (1 SQL Server, 2 SQLite, 3 MySQL or
    /// MariaDB). Callers always write both TOP and LIMIT: each is empty where it does not apply.
    /// </summary>
    public class Fonctions_SQL
    {
        private static bool sqlServer
        {
            get { return CoreConstantes.db_type == CoreConstantes.db_type_SqlServer; }
        }

        public string TOP(long n)
        {
            return sqlServer ? " TOP (" + n + ") " : "";
        }

        public string LIMIT(long n)
        {
            return sqlServer ? "" : " LIMIT " + n + " ";
        }

        public string CONCAT(params string[] parts)
        {
            if (CoreConstantes.db_type == CoreConstantes.db_type_SqlLite)
            {
                return "(" + string.Join(" || ", parts) + ")";
            }
            return "CONCAT(" + string.Join(", ", parts) + ")";
        }

        public string TO_VARCHAR(string x)
        {
            return sqlServer ? "CONVERT(VARCHAR(MAX), " + x + ")" : "CAST(" + x + " AS CHAR)";
        }

        /// <summary>Its only callers pass a table name, which is left as it is.</summary>
        public string TO_INT(string x)
        {
            return x;
        }

        public string TO_DECIMAL(string x, int decimals)
        {
            return "CAST(" + x + " AS DECIMAL(18, " + decimals + "))";
        }

        public string YEAR(string x)
        {
            return "YEAR(" + x + ")";
        }

        public string MONTH(string x)
        {
            return "MONTH(" + x + ")";
        }

        public string DAY(string x)
        {
            return "DAY(" + x + ")";
        }

        public string SUBSTRING(string x, int start, int length)
        {
            return "SUBSTRING(" + x + ", " + start + ", " + length + ")";
        }

        public string LPAD(string x, string pad, int length)
        {
            return sqlServer ? "RIGHT(REPLICATE(" + pad + ", " + length + ") + " + x + ", " + length + ")" : "LPAD(" + x + ", " + length + ", " + pad + ")";
        }

        public string f_getValRub_paie(string a, string b)
        {
            return function("f_getValRub_paie", a, b);
        }

        public string f_getCodeRubrTaux(string a, string b)
        {
            return function("f_getCodeRubrTaux", a, b);
        }

        public string f_getCodeRubrBase(string a, string b)
        {
            return function("f_getCodeRubrBase", a, b);
        }

        public string f_getNbrEnfant(string a, string b)
        {
            return function("f_getNbrEnfant", a, b);
        }

        public string f_getNbrDeductions(string a, string b)
        {
            return function("f_getNbrDeductions", a, b);
        }

        /// <summary>A call of the database function name; SQL Server names it with its schema.</summary>
        private static string function(string name, string a, string b)
        {
            return (sqlServer ? "dbo." : "") + name + "(" + a + ", " + b + ")";
        }
    }
}
