/*
 * Declares a message interface in which every method takes one message and returns rpc.EmptyMsg,
 * so a caller gets no data back from any of these calls.
 */
using rpc;

namespace plane
{
	public interface ITeamPush
	{
		rpc.EmptyMsg NotifyEnterRoomResponse(plane.EnterRoomResponse request);
		rpc.EmptyMsg NotifyAddTeamMember(plane.AddTeamMemberMsg request);
		rpc.EmptyMsg NotifyRemoveTeamMember(plane.RemoveTeamMemberMsg request);
		/// <summary>
		/// This takes only EmptyMsg, so the call itself is the whole signal.
		/// </summary>
		rpc.EmptyMsg NotifyAbadonTeam(rpc.EmptyMsg request);
		rpc.EmptyMsg AskAgreeJoin(plane.InviteMsg request);
		rpc.EmptyMsg NotifyOnePageFriendData(plane.OnePageFriendDataMsg request);
		rpc.EmptyMsg NotifyAddMemberInRoom(plane.AddMemberInRoomMsg request);
		rpc.EmptyMsg NotifyTeamEnterRoom(plane.TeamEnterRoomResponse request);
		rpc.EmptyMsg NotifyMemberNicknameChanged(plane.NewNickNameMsg request);
		rpc.EmptyMsg NotifyTeamRankData(plane.TeamRankDataMsg request);
		/// <summary>
		/// This and NotifyPlayerNoGame both take EmptyMsg and differ only by which method is
		/// called.
		/// </summary>
		rpc.EmptyMsg NotifyPlayerInGame(rpc.EmptyMsg request);
		rpc.EmptyMsg NotifyPlayerNoGame(rpc.EmptyMsg request);
		/// <summary>
		/// InitOid2Uid takes an InitOid2UidMsg, while UpdateOid2Uid takes a OneOid2UidMsg.
		/// </summary>
		rpc.EmptyMsg InitOid2Uid(plane.InitOid2UidMsg request);
		rpc.EmptyMsg UpdateOid2Uid(plane.OneOid2UidMsg request);
		rpc.EmptyMsg HeartBeat(rpc.EmptyMsg request);
		rpc.EmptyMsg Pong(rpc.EmptyMsg request);
	}
}
