/*
 * User account states with explicit numbers, so reordering members keeps each value.
 */
namespace DAL.Models
{
	public enum UserStatusType
	{
		NotActive = 0,
		Active = 1,
		Banned = 2,
		Deleted = 3,
		Invited = 4
	}
}
