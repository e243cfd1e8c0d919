// A stand-in for Unity's UI: the two components that src/ calls.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
public class Image : Component { public Sprite sprite; public Color color; }
