// Unity stand-in.
namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }
}
