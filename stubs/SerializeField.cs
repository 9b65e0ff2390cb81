// Stand-in for Unity's SerializeField: marks the fields a scene and Instantiate copy.
namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }
}
