/*
 * User gender, where NotSpecified is zero and therefore the default.
 */
namespace DAL.Models
{
	public enum UserGenderType
	{
		NotSpecified,
		Female,
		Male
	}
}
