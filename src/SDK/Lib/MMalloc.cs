namespace SDK.Lib
{
	// 内存管理类，申请系统内存
	public class MMalloc
	{
		public MMalloc()
		{
		}
		/// <summary>
		/// The new() constraint requires a public parameterless constructor.
		/// </summary>
		public static T1 newObject<T1>() where T1 : new()
		{
			return new T1();
		}
	}
}
