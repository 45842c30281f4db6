// Stand-in for NGUI, the UI library the scripts are written against (not the library itself):
// labels, sprites with their atlas, textures, image buttons, the tweens and NGUITools, with only
// the members the scripts call.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;

	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;

	public UIAtlas.Sprite GetAtlasSprite() { return atlas.GetSprite(spriteName); }
}

public class UIAtlas : MonoBehaviour
{
	public class Sprite
	{
		public string name;
		public Rect outer;
	}

	public List<Sprite> spriteList = new List<Sprite>();

	public Sprite GetSprite(string name) { return spriteList.Find(s => s.name == name); }
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIImageButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;
}

/// <summary>Switched on, it waits delay, moves from "from" to "to" over duration, calls onFinished and switches off.</summary>
public abstract class UITweener : MonoBehaviour
{
	public delegate void OnFinished(UITweener tween);

	public OnFinished onFinished;
	public float delay = 0f;
	public float duration = 1f;
	float _elapsed;

	void OnEnable() { _elapsed = 0f; }

	void Update()
	{
		_elapsed += Time.deltaTime;
		if(_elapsed < delay)
			return;
		float factor = duration > 0f ? Math.Min(1f, (_elapsed - delay) / duration) : 1f;
		Sample(factor);
		if(factor >= 1f)
		{
			enabled = false;
			if(onFinished != null)
				onFinished(this);
		}
	}

	protected abstract void Sample(float factor);
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float factor) { transform.localPosition = Vector3.Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void Sample(float factor) { transform.localScale = Vector3.Lerp(from, to, factor); }
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void Sample(float factor) { GetComponent<UIWidget>().alpha = from + (to - from) * factor; }
}

public static class NGUITools
{
	static readonly System.Random random = new System.Random();

	/// <summary>A clone of the prefab under the parent, at local position zero.</summary>
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	/// <summary>A random whole number from min to max, both included.</summary>
	public static int RandomRange(int min, int max) { return random.Next(min, max + 1); }

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for(Transform t = go.transform; t != null; t = t.parent)
		{
			T found = t.GetComponent<T>();
			if(found != null)
				return found;
		}
		return null;
	}
}
