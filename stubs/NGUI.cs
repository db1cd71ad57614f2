// Stand-in for the NGUI user-interface library: plain components holding the values the scripts set and read.
// Nothing is drawn; the start sends OnClick and OnDragOver as NGUI's camera would.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public int width = 100, height = 100, depth;
	public Color color = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UITexture : UIWidget { }

public class UIRoot : MonoBehaviour
{
	public int activeHeight = 1280;
}

public class UIScrollBar : MonoBehaviour
{
	public float value;
}

public static class NGUITools
{
	/// <summary>The first T on the object or on one of its parents, walking up.</summary>
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go == null ? null : go.transform; t != null; t = t.parent)
		{
			T found = t.GetComponent<T>();
			if (found != null) return found;
		}
		return null;
	}
}
