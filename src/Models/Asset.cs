/*
 * An asset that a firmware can point to; only its key is modeled.
 */
namespace DAL.Models
{
	public class Asset
	{
		public int ID { get; set; }
	}
}
