// TextMeshPro stand-in.
namespace TMPro
{
    /// <summary>
    /// Unity's derives from Selectable.
    /// </summary>
    public class TMP_InputField : TMP_Text
    {
    }
}
