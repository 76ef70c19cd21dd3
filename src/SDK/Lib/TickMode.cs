namespace SDK.Lib
{
	public enum TickMode
	{
		/// <summary>
		/// Each member names one of Unity's update callbacks.
		/// </summary>
		eTM_Update,
		eTM_FixedUpdate,
		eTM_LateUpdate
	}
}
