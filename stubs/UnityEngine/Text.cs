// Stand-in for UnityEngine.UI's Text and TextMesh Pro's TextMeshProUGUI: a component holding the
// text it shows (nothing is drawn here).
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.MonoBehaviour
    {
        public string text = "";
    }
}
