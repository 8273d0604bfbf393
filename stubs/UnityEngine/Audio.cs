// Stand-in for the engine's audio: clips are named assets; a source records what would play.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
    }
}
