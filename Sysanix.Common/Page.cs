using System.Collections.Generic;

namespace Sysanix.Common
{
	/// <summary>
	/// 列表结果：root 为当前页数据，totalProperty 为符合条件的总行数
	/// </summary>
	public class Page<T> : PageSuccess
	{
		public List<T> root { get; set; }
		public int totalProperty { get; set; }
	}
}
