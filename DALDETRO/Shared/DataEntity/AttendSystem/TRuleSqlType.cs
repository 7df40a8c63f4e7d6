/*
 * Lowercase SQL type names for reading ItemSQLType values. Some contain others: "char" is inside
 * "varchar" and "nvarchar", and "int" is inside a name such as "bigint".
 */
namespace DALDETRO.Shared.DataEntity.AttendSystem
{
    /// <summary>
    /// 设置定义的 SQL 类型名（小写，按包含关系比较）
    /// </summary>
    public class TRuleSqlType
    {
        public const string Decimal = "decimal";
        public const string Double = "double";
        public const string Float = "float";
        public const string Int = "int";
        public const string Numeric = "numeric";
        public const string Varchar = "varchar";
        public const string NVarchar = "nvarchar";
        public const string Char = "char";
    }
}
