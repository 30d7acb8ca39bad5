/*
 * Holds one record of an operation on a shape: when it happened, the shape's name, GUID and type,
 * and the operation type. Each value sits in a private field behind a plain get/set property.
 */
using System;

namespace MELNEMEX.EDNMS.Entity
{
	/// <summary>
	/// 图元操作步骤基础信息类
	/// </summary>
	public class PowerPlanStepInfo
	{
		private DateTime operationTime;
		private string shapeName;
		private string shapeGUID;
		private string shapeType;
		private string operationType;

		public PowerPlanStepInfo()
		{
			// Stamps local time at construction, so callers recording another moment must set
			// OperationTime themselves.
			operationTime = DateTime.Now;
			// Strings start empty rather than null, but the setters accept any value, null
			// included.
			shapeName = string.Empty;
			shapeGUID = string.Empty;
			shapeType = string.Empty;
			operationType = string.Empty;
		}

		/// <summary>
		/// 操作时间
		/// </summary>
		public DateTime OperationTime
		{
			get { return operationTime; }
			set { operationTime = value; }
		}

		/// <summary>
		/// 图元名称
		/// </summary>
		public string ShapeName
		{
			get { return shapeName; }
			set { shapeName = value; }
		}

		/// <summary>
		/// 图元GUID
		/// </summary>
		public string ShapeGUID
		{
			get { return shapeGUID; }
			set { shapeGUID = value; }
		}

		/// <summary>
		/// 图元类型
		/// </summary>
		public string ShapeType
		{
			get { return shapeType; }
			set { shapeType = value; }
		}

		/// <summary>
		/// 操作类型
		/// </summary>
		public string OperationType
		{
			get { return operationType; }
			set { operationType = value; }
		}
	}
}
