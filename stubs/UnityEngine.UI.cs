// Stand-in for the Unity engine's UI Text.
namespace UnityEngine.UI;

public class Text : Component
{
    public bool enabled = true;
    public string text;
}
