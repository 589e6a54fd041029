/*
 * Holds the error number that Save methods tolerate after a failed write.
 */
namespace ZallaNex.DevicePlugIn
{
	internal static class Constants
	{
		public static int LCA_UPDATE_COMM_ERR = 5030;
	}
}
