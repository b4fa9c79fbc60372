/*
 * Four shirt sizes, numbered zero to three in declaration order.
 */
namespace DAL.Models
{
	public enum SizeType
	{
		Small,
		Medium,
		Large,
		ExtraLarge
	}
}
