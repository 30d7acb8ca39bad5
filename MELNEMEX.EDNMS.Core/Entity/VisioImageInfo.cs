/*
 * Data holder for a stored Visio drawing: its IDs, name, type, raw image bytes, approval status,
 * lock holder and template ID. These are exposed as plain get/set properties that do no checking.
 */
namespace MELNEMEX.EDNMS.Entity
{
    public class VisioImageInfo
    {
		#region Model
		private string _visioid = "";
		private string _visioname = "";
		private string _stationid = "";
		private string _visiotype = "";
		/// <summary>
		/// This field has no initializer, so VisioImage is null until assigned, unlike the string
		/// fields, which start non-null.
		/// </summary>
		private byte[] _visioimage;
        /// <summary>
        /// A new object starts with this fixed, non-empty status text.
        /// </summary>
        private string _approvestatus = "[approve-status]";
        private string _lockperson = "";
        private string _TemplateID = "";
		public virtual string VisioID
		{
			set{ _visioid=value;}
			get{return _visioid;}
		}
        public virtual string VisioName
		{
			set{ _visioname=value;}
			get{return _visioname;}
		}
        public virtual string StationID
		{
			set{ _stationid=value;}
			get{return _stationid;}
		}
        public virtual string VisioType
		{
			set{ _visiotype=value;}
			get{return _visiotype;}
		}
        public byte[] VisioImage
		{
			set{ _visioimage=value;}
			get{return _visioimage;}
		}
        public virtual string ApproveStatus
        {
            set { _approvestatus = value; }
            get { return _approvestatus; }
        }
        public virtual string LockPerson
        {
            set { _lockperson = value; }
            get { return _lockperson; }
        }
        public string TemplateID
        {
            get { return _TemplateID; }
            set { _TemplateID = value; }
        }
		#endregion Model
    }
}
