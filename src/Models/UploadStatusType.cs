/*
 * Upload progress: New is zero, Proccesing one, Uploaded two.
 */
namespace DAL.Models
{
	public enum UploadStatusType
	{
		New,
		Proccesing,
		Uploaded,
	}

}
