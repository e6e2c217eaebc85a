using System;

namespace messages.down
{
    /// <summary>
    /// Value of SceneWatch.sos: the unit is calling its camp for help.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SosType")]
    public enum SosType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"SOS_TYPE_SOS")]
        SOS_TYPE_SOS = 2,
    }
}
