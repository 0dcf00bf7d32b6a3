// Replacement for the parts of the 2D Toolkit (tk2d) that the game calls, written for the engine stand-in:
// a sprite keeps its colour and sprite name, and a button sends its message when it is released.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour { }

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color (1f, 1f, 1f, 1f);
	public string spriteName;

	public void SetSprite (string name) => spriteName = name;
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string ActionUp;
	public int param;

	/// <summary>Only reached while the button is enabled: it sends ActionUp with param to targetObject.</summary>
	void OnMouseUp ()
	{
		if (targetObject != null)
			targetObject.SendMessage (ActionUp, param);
	}
}

namespace tk2dRuntime.TileMap { }
