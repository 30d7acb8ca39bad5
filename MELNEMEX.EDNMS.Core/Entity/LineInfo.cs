using System;

namespace MELNEMEX.EDNMS.Entity
{
	[Serializable]
	public class LineInfo
	{
		private string model;

		private decimal resistance;

		/// <summary>
		/// Both properties are virtual, so a subclass can override how the model and resistance are
		/// read or stored.
		/// </summary>
		public virtual string Model
		{
			get
			{
				return model;
			}
			set
			{
				model = value;
			}
		}

		public virtual decimal Resistance
		{
			get
			{
				return resistance;
			}
			set
			{
				resistance = value;
			}
		}

		/// <summary>
		/// A new instance starts with an empty model and zero resistance, so Model never returns
		/// null unless it is set to null.
		/// </summary>
		public LineInfo()
		{
			model = "";
			resistance = 0m;
		}
	}
}
