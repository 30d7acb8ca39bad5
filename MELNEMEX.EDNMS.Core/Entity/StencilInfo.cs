/*
 * Holds one stencil's identifiers, names and file contents as plain get/set properties with no
 * checks. RefreshProperty takes a list of these to find a stencil group's file name.
 */
namespace MELNEMEX.EDNMS.Entity
{
    public class StencilInfo
    {
        private string stencilsGuid;
        private string stencilsName;
        /// <summary>
        /// Raw stencil file bytes; the array reference is stored and returned as is.
        /// </summary>
        private byte[] stencilsData;
        private string templateID;
        private string displayName;
        public string StencilsGuid
        {
            get { return stencilsGuid; }
            set { stencilsGuid = value; }
        }
        public string StencilsName
        {
            get { return stencilsName; }
            set { stencilsName = value; }
        }
        public byte[] StencilsData
        {
            get { return stencilsData; }
            set { stencilsData = value; }
        }
        public string TemplateID
        {
            get { return templateID; }
            set { templateID = value; }
        }
        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
    }
}
