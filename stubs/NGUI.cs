// Stand-in for NGUI, the UI kit: the widgets and members that the game's scripts call, as plain
// components that the host prints.
using System.Linq;
using UnityEngine;
using AnimationOrTween;

public class UIRect : MonoBehaviour
{
	/// <summary>The widget on the nearest parent object that has one.</summary>
	public UIRect parent
	{
		get
		{
			for (Transform t = transform.parent; t != null; t = t.parent)
			{
				UIRect rect = t.gameObject.GetComponent<UIRect>();
				if (rect) return rect;
			}
			return null;
		}
	}
}

public class UIWidget : UIRect
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
	public Color effectColor = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UI2DSprite : UIWidget { }

public class UIButton : MonoBehaviour
{
	public string normalSprite;
	public string pressedSprite;
}

/// <summary>Toggles of one group (not 0): turning one on turns the others off.</summary>
public class UIToggle : MonoBehaviour
{
	public int group;
	bool state;

	public bool value
	{
		get { return state; }
		set
		{
			state = value;
			if (!value || group == 0) return;
			foreach (UIToggle other in Engine.objects.SelectMany(o => o.GetComponents<UIToggle>()))
			{
				if (other != this && other.group == group) other.state = false;
			}
		}
	}
}

public class UITweener : MonoBehaviour
{
	public Direction direction { get; private set; }

	public void PlayForward() { direction = Direction.Forward; }
}

public static class Localization
{
	public static string language;
}
