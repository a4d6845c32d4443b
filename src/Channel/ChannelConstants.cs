/*
 * Defines player and room states, each value tagged with OriginalName to give its protobuf name.
 */
using Google.Protobuf.Reflection;

namespace Channel
{
    public enum EPlayerState
    {
        [OriginalName("Lobby")]
        Lobby = 0,

        [OriginalName("Room")]
        Room = 1,
    }

    /// <summary>
    /// Empty is zero, so an unset state reads as Empty.
    /// </summary>
    public enum ERoomState
    {
        [OriginalName("Empty")]
        Empty = 0,

        [OriginalName("Wait")]
        Wait = 1,

        [OriginalName("Ready")]
        Ready = 2,

        [OriginalName("BanPick")]
        BanPick = 3,

        [OriginalName("Play")]
        Play = 4,
    }
}
