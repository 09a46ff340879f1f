// Small replacement for Tasharen's NGUI kit, which no registry serves: the label and the slider, with
// only the members that the game's scripts call, as components on GameObjects.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UISlider : MonoBehaviour
{
	/// <summary>
	/// A plain field here; NGUI's setter also notifies listeners.
	/// </summary>
	public float sliderValue = 1f;
}
