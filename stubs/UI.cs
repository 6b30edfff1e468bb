// Stand-in for Unity's UI text component (UnityEngine.UI): it holds the text the scripts set.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = string.Empty;
    }
}
