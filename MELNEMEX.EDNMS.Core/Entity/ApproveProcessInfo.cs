/*
 * Holds one approval-process record as a serializable entity: public string constants give a
 * column name for each field, and each property reads and writes its private backing field. The
 * constructor gives every string field an empty value and sets the approval type, so a new record
 * starts as an unpassed 提交 entry stamped with the current time.
 */
using System;

namespace MELNEMEX.EDNMS.Entity
{
	/// <summary>
	/// 审批流程记录
	/// </summary>
	[Serializable]
    public class ApproveProcessInfo
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public ApproveProcessInfo()
		{
			// ID and Group get no default here, so both stay 0 until set.
			ApproveType = ApproveType.提交;
			IsPass = false;
			Notes = "";
			VisioID = "";
			Approver = "";
            VisioName = "";
            // DateTime.Now is the local time when the object is built, not when the approval
            // happens.
            ApproveDate = DateTime.Now;
		}

		#region Column Names

		/// <summary>
		/// The constant's value, not its name, is the column text, so renaming a constant leaves
		/// the column unchanged.
		/// </summary>
		public const string __ID = "ID";
		public const string __VisioID = "VISID_ID";
		public const string __ApproveType = "APPROVER_TYPE";
		public const string __Approver = "APPROVER";
		public const string __IsPass = "IS_PASS";
		public const string __Notes = "NOTES";
		public const string __ApproveDate = "APPROVE_DATE";
		public const string __Group = "GROUP_FLAG";
		public const string __VisioName = "VISIO_NAME";

		#endregion

		#region Private Members

		private int _ID;
		private string _VisioID;
		private string _Approver;
		private ApproveType _ApproveType;
		private bool _IsPass;
		private string _Notes;
		private DateTime _ApproveDate;
		private int _Group;
        private string _VisioName;

		#endregion

		#region Public Properties

		/// <summary>
		/// All properties except VisioName are virtual, so subclasses can override them.
		/// </summary>
		public virtual int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public virtual string VisioID
		{
			get { return _VisioID; }
			set { _VisioID = value; }
		}
		public virtual string Approver
		{
			get { return _Approver; }
			set { _Approver = value; }
		}
		public virtual ApproveType ApproveType
		{
			get { return _ApproveType; }
			set { _ApproveType = value; }
		}
		public virtual bool IsPass
		{
			get { return _IsPass; }
			set { _IsPass = value; }
		}
		public virtual string Notes
		{
			get { return _Notes; }
			set { _Notes = value; }
		}
		public virtual DateTime ApproveDate
		{
			get { return _ApproveDate; }
			set { _ApproveDate = value; }
		}
		public virtual int Group
		{
			get { return _Group; }
			set { _Group = value; }
		}
        //不映射到数据库,用于显示
        public string VisioName
        {
            get { return _VisioName; }
            set { _VisioName = value; }
        }
        
		#endregion
	}
}
