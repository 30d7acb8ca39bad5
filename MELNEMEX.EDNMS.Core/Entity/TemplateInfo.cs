/*
 * Plain data holder for a template: an ID and a name that start as empty strings, a Visio image as
 * bytes and a default flag, with no checks in any setter.
 */
namespace MELNEMEX.EDNMS.Entity
{
    public class TemplateInfo
    {
        private string _templateid = string.Empty;
        private string _templatename = string.Empty;
        /// <summary>
        /// Starts null, unlike the two strings, so readers must handle a template with no image.
        /// </summary>
        private byte[] _visioimage = default;
        private bool _isdefault = default;

        public string TemplateID
        {
            get { return _templateid; }
            set { _templateid = value; }
        }
        public string TemplateName
        {
            get { return _templatename; }
            set { _templatename = value; }
        }
        public byte[] VisioImage
        {
            get { return _visioimage; }
            set { _visioimage = value; }
        }
        public bool IsDefault
        {
            get { return _isdefault; }
            set { _isdefault = value; }
        }
    }
}
