namespace SDK.Lib
{
	// 内存管理类，申请系统内存
	public class MMalloc
	{
		public MMalloc()
		{
		}
		/// <summary>
		/// The new() constraint requires a public parameterless constructor; the default assignment
		/// is overwritten.
		/// </summary>
		public static T1 newObject<T1>() where T1 : new()
		{
			T1 object_ = default(T1);
			object_ = new T1();
			return object_;
		}
	}
}
