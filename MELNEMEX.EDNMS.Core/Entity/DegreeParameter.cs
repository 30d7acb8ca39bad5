/*
 * Constants only; changing a value renames both the SQL column and its parameter at once.
 */
namespace MELNEMEX.EDNMS.Entity
{
    /// <summary>
    /// 度能量重用关系表(DegreeParameter)的字段名，DegreeParameterDAL 用作列名和参数名
    /// </summary>
    public static class DegreeParameter
    {
        public const string FIELD_VISIOID = "VisioID";
        public const string FIELD_LOGTIME = "LogTime";
        public const string FIELD_ELECTDEGREE = "ElectDegree";
        public const string FIELD_NOELECTDEGREE = "NoElectDegree";
    }
}
