namespace SDK.Lib
{
	public enum TickMode
	{
		/// <summary>
		/// Each member names one of Unity's update callbacks.
		/// </summary>
		eTM_Update,
		eTM_FixedUpdate,
		eTM_LateUpdate,
		eTM_UnScale,    // Update 中不受 Time.timeScale 影响的时间
	}
}
