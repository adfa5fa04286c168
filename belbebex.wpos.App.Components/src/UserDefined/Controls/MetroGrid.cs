using System.Windows.Forms;

namespace belbebex.wpos.App.Components.UserDefined.Controls
{
	/// <summary>
	/// The suite's data grid in the Metro look; the forms set its colours and cell styles themselves.
	/// </summary>
	public class MetroGrid : DataGridView
	{
		public bool UseCustomBackColor { get; set; }

		public bool UseCustomForeColor { get; set; }

		protected override DataGridViewRowCollection CreateRowsInstance() { return new RowCollection(this); }

		/// <summary>
		/// Rows.Add(values) fills the new row's cells before the row goes in, as on .NET; Mono adds the row first, so a
		/// CurrentCellChanged handler raised by adding the first row would read empty cells.
		/// </summary>
		sealed class RowCollection : DataGridViewRowCollection
		{
			public RowCollection(DataGridView grid) : base(grid) { }

			public override int Add(params object[] values)
			{
				var row = (DataGridViewRow)DataGridView.RowTemplate.Clone();
				row.CreateCells(DataGridView, values);
				return Add(row);
			}
		}
	}
}
