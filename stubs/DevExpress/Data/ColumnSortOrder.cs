// Stands in for DevExpress.Data: 004's MainForm imports the namespace and uses nothing from it,
// so it only needs to exist.
namespace DevExpress.Data
{
	public enum ColumnSortOrder
	{
		None,
		Ascending,
		Descending
	}
}
