namespace Sysanix.Common
{
	/// <summary>
	/// 操作结果：处理程序写回前台的 {"success":..,"msg":..}
	/// </summary>
	public class PageSuccess
	{
		public bool success { get; set; }
		public string msg { get; set; }
	}
}
