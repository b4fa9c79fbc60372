/*
 * The kinds of firmware. Shirt is 0, so an unset Type means Shirt.
 */
namespace DAL.Models
{
	public enum FirmwareType
	{
		Shirt,
		ShirtOctopi
	}
}
