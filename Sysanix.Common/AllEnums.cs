namespace Sysanix.Common
{
	public class AllEnums
	{
		/// <summary>
		/// 删除地区所需的权限，同地区管理
		/// </summary>
		public const int PingtaiRoleDelete = 2;
	}
}
