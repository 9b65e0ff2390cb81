// Unity stand-in.
namespace UnityEngine
{
    /// <summary>
    /// Holds no audio data.
    /// </summary>
    public class AudioClip : Object
    {
    }
}
