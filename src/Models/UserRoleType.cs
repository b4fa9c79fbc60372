/*
 * Five user roles, each tagged with a StringValue text matching its name.
 */
namespace DAL.Models
{
	public enum UserRoleType
	{
		[StringValue("Admin")]
		Admin,
		[StringValue("Analyst")]
		Analyst,
		[StringValue("User")]
		User,
		[StringValue("LicenseAdmin")]
		LicenseAdmin,
		[StringValue("Worker")]
		Worker
	}
}
