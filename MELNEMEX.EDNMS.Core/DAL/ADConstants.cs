/*
 * Holds the SQL parameter names and result field names used by the drawing and template data
 * access. The parameter names carry the "@" prefix used in command text, and the field names are
 * plain column names for reading result rows.
 */
namespace MELNEMEX.EDNMS.DAL
{
    /// <summary>
    /// 图纸、模板表的参数名与字段名
    /// </summary>
    public static class ADConstants
    {
        /// <summary>
        /// Each value must match the placeholder written in the SQL text, including the "@".
        /// </summary>
        public const string VisioIDDBParm = "@VisioID";
        public const string VisioNameDBParm = "@VisioName";
        public const string StationIDDBParm = "@StationID";
        public const string VisioTypeDBParm = "@VisioType";
        public const string VisioImageDBParm = "@VisioImage";
        public const string ApproveStatusDBParm = "@ApproveStatus";
        public const string LockPersonDBParm = "@LockPerson";
        public const string TemplateIDDBParm = "@TemplateID";
        public const string CountDBParm = "@Count";

        /// <summary>
        /// These are read from result columns by name, so they must match the table's column names
        /// exactly.
        /// </summary>
        public const string TemplateIDDBField = "TemplateID";
        public const string TemplateNameDBField = "TemplateName";
        public const string IsDefaultDBField = "IsDefault";
        public const string TemlateContentDBField = "TemplateContent";
    }
}
