/*
 * Lists the numeric message type codes of the channel protocol. Each member's OriginalName
 * attribute gives the name that protobuf reflection and JSON formatting use instead of the C#
 * name, so ScEnterChannelAck appears as SC_EnterChannelACK.
 */
using Google.Protobuf.Reflection;

namespace Channel.Packet
{
    public enum Type
    {
        /// <summary>
        /// None is zero, the value an unset protobuf enum field takes, so a message with no type
        /// set reads as None.
        /// </summary>
        [OriginalName("None")]
        None = 0,

        [OriginalName("Ping")]
        Ping = 1,

        [OriginalName("Pong")]
        Pong = 2,

        [OriginalName("SC_UserEnterChannel")]
        ScUserEnterChannel = 3,

        [OriginalName("SC_UserLeaveChannel")]
        ScUserLeaveChannel = 4,

        [OriginalName("SC_RoomCreated")]
        ScRoomCreated = 5,

        [OriginalName("SC_RoomDestroyed")]
        ScRoomDestroyed = 6,

        [OriginalName("SC_UserEnterRoom")]
        ScUserEnterRoom = 7,

        [OriginalName("SC_UserLeaveRoom")]
        ScUserLeaveRoom = 8,

        [OriginalName("SC_UserReady")]
        ScUserReady = 9,

        /// <summary>
        /// Numbering jumps from 9 to 29, and no member has the codes 10 to 28, so an int in that
        /// range cast to Type gives an unnamed value.
        /// </summary>
        [OriginalName("SC_StartLoading")]
        ScStartLoading = 29,

        [OriginalName("CS_EnterChannel")]
        CsEnterChannel = 30,

        [OriginalName("SC_EnterChannelACK")]
        ScEnterChannelAck = 31,

        [OriginalName("CS_LeaveChannel")]
        CsLeaveChannel = 32,

        [OriginalName("CS_CreateRoom")]
        CsCreateRoom = 33,

        [OriginalName("CS_EnterRoom")]
        CsEnterRoom = 34,

        [OriginalName("CS_FindRoom")]
        CsFindRoom = 35,

        [OriginalName("CS_RequestMatchMaking")]
        CsRequestMatchMaking = 36,

        /// <summary>
        /// More gaps follow, where 37 to 39, 43 to 49, 52 and 53, and 63 to 70 have no member.
        /// </summary>
        [OriginalName("SC_EnterRoomACK")]
        ScEnterRoomAck = 40,

        [OriginalName("CS_LeaveRoom")]
        CsLeaveRoom = 41,

        [OriginalName("SC_LeaveRoomACK")]
        ScLeaveRoomAck = 42,

        [OriginalName("CS_Ready")]
        CsReady = 50,

        [OriginalName("SC_ReadyACK")]
        ScReadyAck = 51,

        [OriginalName("SC_LoadBattleReadyScene")]
        ScLoadBattleReadyScene = 54,

        [OriginalName("CS_LoadBattleReadySceneACK")]
        CsLoadBattleReadySceneAck = 55,

        /// <summary>
        /// These five reserved members take codes 56 to 60.
        /// </summary>
        [OriginalName("Unknown_Reserved_Party1")]
        UnknownReservedParty1 = 56,

        [OriginalName("Unknown_Reserved_Party2")]
        UnknownReservedParty2 = 57,

        [OriginalName("Unknown_Reserved_Party3")]
        UnknownReservedParty3 = 58,

        [OriginalName("Unknown_Reserved_Party4")]
        UnknownReservedParty4 = 59,

        [OriginalName("Unknown_Reserved_Party5")]
        UnknownReservedParty5 = 60,

        [OriginalName("SC_LoadBattleScene")]
        ScLoadBattleScene = 61,

        [OriginalName("CS_LoadBattleSceneACK")]
        CsLoadBattleSceneAck = 62,

        [OriginalName("SC_MatchStartedInRoom")]
        ScMatchStartedInRoom = 71,

        /// <summary>
        /// Chat and Max sit at 65534 and 65535, the top of the unsigned 16-bit range, far from the
        /// other codes.
        /// </summary>
        [OriginalName("Chat")]
        Chat = 65534,

        [OriginalName("Max")]
        Max = 65535,
    }
}
