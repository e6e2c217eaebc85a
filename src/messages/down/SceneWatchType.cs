using System;

namespace messages.down
{
    /// <summary>
    /// Value of SceneWatch.type: a unit the player may watch.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"SceneWatchType")]
    public enum SceneWatchType
    {
        [global::ProtoBuf.ProtoEnum(Name=@"SCENE_WATCH_FRIENDLY")]
        SCENE_WATCH_FRIENDLY = 1,
    }
}
