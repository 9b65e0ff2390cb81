// Unity stand-in.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
