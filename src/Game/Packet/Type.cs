/*
 * Lists the message type codes of the game protocol, an enum separate from Channel.Packet.Type
 * with its own numbering, so one number names different messages in each: 3 is CsLogin here but
 * ScUserEnterChannel there.
 */
using Google.Protobuf.Reflection;

namespace Game.Packet
{
    public enum Type
    {
        /// <summary>
        /// None is zero, the default for an unset field.
        /// </summary>
        [OriginalName("None")]
        None = 0,

        [OriginalName("All_Ping")]
        AllPing = 1,

        [OriginalName("All_Pong")]
        AllPong = 2,

        [OriginalName("CS_Login")]
        CsLogin = 3,

        [OriginalName("SC_LoginACK")]
        ScLoginAck = 4,

        [OriginalName("CS_LoadingCompleted")]
        CsLoadingCompleted = 5,

        [OriginalName("SC_LoadingCompletedACK")]
        ScLoadingCompletedAck = 6,

        [OriginalName("SC_UserLoadingCompleted")]
        ScUserLoadingCompleted = 7,

        [OriginalName("SC_StartCountdown")]
        ScStartCountdown = 8,

        [OriginalName("CS_CountdownCompleted")]
        CsCountdownCompleted = 9,

        /// <summary>
        /// Numbering skips 10 to 14 here, then 17 to 20 and 24 further down.
        /// </summary>
        [OriginalName("SC_MatchStart")]
        ScMatchStart = 15,

        [OriginalName("CS_MatchStartACK")]
        CsMatchStartAck = 16,

        [OriginalName("CS_SoulMove")]
        CsSoulMove = 21,

        [OriginalName("SC_SoulMoveACK")]
        ScSoulMoveAck = 22,

        [OriginalName("SC_SoulMoveBroadcast")]
        ScSoulMoveBroadcast = 23,

        [OriginalName("All_SoulStateSync")]
        AllSoulStateSync = 25,
    }
}
