/*
 * Holds one file's bytes and name for a multipart upload through RESTClient.PostFiles.
 */
namespace IxdaTor.TimeAndAttendance.Core.MobileApp
{
	public class PostFile
	{
		public byte[] Data { get; set; }
		public string Name { get; set; }
	}
}
