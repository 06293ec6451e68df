// Stand-ins for Unity's UI: the Image and ScrollRect that the game reads and sets.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour { public Sprite sprite; }
    public class ScrollRect : MonoBehaviour { }
}

namespace UnityEngine.EventSystems
{
    // Present so that the game's using directive resolves.
    static class EventSystem { }
}
