/*
 * Plain data holder for a dropdown entry tied to a device type; its three string properties simply
 * wrap private fields that start out null.
 */
namespace MELNEMEX.EDNMS.Entity
{
    public class DropdownListInfo
    {
        private string _FieldId = default;
        private string _DeviceType = default;
        private string _FieldName = default;

        public string FieldId
        {
            get { return _FieldId; }
            set { _FieldId = value; }
        }

        public string DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }

        public string FieldName
        {
            get { return _FieldName; }
            set { _FieldName = value; }
        }
    }
}
