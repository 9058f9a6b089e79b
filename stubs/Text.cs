// Part of the plain stand-in of the Unity engine.
namespace UnityEngine.UI;

public class Text
{
}
