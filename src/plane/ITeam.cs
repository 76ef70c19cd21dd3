/*
 * Declares team operations as request methods that each take one message. Only EnterTeam returns a
 * typed response; the others return rpc.EmptyMsg.
 */
namespace plane
{
	public interface ITeam
	{
		plane.EnterTeamResponse EnterTeam(plane.EnterTeamMsg request);
		rpc.EmptyMsg LeaveTeam(rpc.EmptyMsg request);
		rpc.EmptyMsg InviteJoinTeam(plane.UidListMsg request);
		rpc.EmptyMsg TeamEnterRoom(rpc.EmptyMsg request);
		rpc.EmptyMsg ChangeNickname(plane.NicknameMsg request);
		rpc.EmptyMsg ViewFriendList(plane.PageNumMsg request);
		/// <summary>
		/// This takes and returns EmptyMsg, so the call carries no data beyond itself.
		/// </summary>
		rpc.EmptyMsg HeartBeatResponse(rpc.EmptyMsg request);
		rpc.EmptyMsg Ping(rpc.EmptyMsg request);
	}
}
