// Stand-in for Unity's AudioClip: known by its name.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
