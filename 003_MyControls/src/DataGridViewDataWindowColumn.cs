/*
 * Holds the lookup settings that DataGridViewDataWindowCell cells pass to their editing control:
 * the data table, the value column name, comma-separated display fields and filter columns, and
 * the IsExists flag. The properties only store values, with no defaults or checks. A cell reads
 * them each time it begins editing, so a change takes effect at the next edit.
 */
using System;
using System.Data;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using fSxStKlmqHyEdGRUYu;

namespace MyControls
{
	public class DataGridViewDataWindowColumn : DataGridViewColumn
	{
		private DataTable dt;

		private string setColName;

		private string displayField;

		private string setFilterCol;

		private bool isExists;

		[Browsable(true)]
		[Category("N8")]
		[Description("是否允许不存在的数据")]
		public bool IsExists
		{
			get
			{
				return isExists;
			}
			set
			{
				isExists = value;
			}
		}

		[Description("下拉表格显示列用逗号隔开")]
		public string DisplayField
		{
			get
			{
				return displayField;
			}
			set
			{
				displayField = value;
			}
		}

		[Description("设置取值列名")]
		public string SetColName
		{
			get
			{
				return setColName;
			}
			set
			{
				setColName = value;
			}
		}

		[Description("模糊查询关键字用逗号隔开")]
		public string SetFilterCol
		{
			get
			{
				return setFilterCol;
			}
			set
			{
				setFilterCol = value;
			}
		}

		[Description("数据源")]
		public DataTable Dt
		{
			get
			{
				return dt;
			}
			set
			{
				dt = value;
			}
		}

		/// <summary>
		/// A DataGridViewDataWindowCell, or a cell of a type it can be assigned to (a base type), is
		/// accepted as the template; the cast in DataWindowCellTemplate holds only for the first.
		/// </summary>
		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			set
			{
				// A null template passes this check and reaches the base setter.
				if (value != null && !value.GetType().IsAssignableFrom(typeof(DataGridViewDataWindowCell)))
				{
					throw new InvalidCastException(m4bpguG5abU260W8Ln.iAGT7PZUW(492));
				}
				base.CellTemplate = value;
			}
		}

		/// <summary>
		/// The new cell becomes the template, so rows added to the grid get DataWindow cells.
		/// </summary>
		public DataGridViewDataWindowColumn()
			: base(new DataGridViewDataWindowCell())
		{
		}

		private DataGridViewDataWindowCell DataWindowCellTemplate
		{
			get
			{
				return (DataGridViewDataWindowCell)CellTemplate;
			}
		}
	}
}
