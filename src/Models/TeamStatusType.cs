/*
 * Team lifecycle, where Active is zero and therefore the default.
 */
namespace DAL.Models
{
	public enum TeamStatusType
	{
		Active,
		Deleted
	}
}
