// Stand-in for the Daikon Forge GUI controls (global namespace): plain MonoBehaviours that keep
// IsVisible and FillAmount and draw nothing. A control hands a mouse event to the scripts on its own
// GameObject, which the example and the tests call in place of a real touch.
using System.Linq;
using UnityEngine;

public class dfControl : MonoBehaviour
{
	public bool IsVisible { get; set; } = true;

	// Invokes every OnClick (likewise OnMouseDown, OnMouseUp) taking (dfControl, dfMouseEventArgs)
	// on the enabled scripts of this control's object.
	public void Raise(string eventName)
	{
		dfMouseEventArgs args = new dfMouseEventArgs(this);
		foreach (MonoBehaviour b in gameObject.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
			Engine.Send(b, eventName, this, args);
	}
}

public class dfPanel : dfControl { }

public class dfButton : dfControl { }

public class dfSprite : dfControl
{
	public float FillAmount = 1;
}

public class dfMouseEventArgs
{
	public dfControl Source;
	public dfMouseEventArgs(dfControl source) { Source = source; }
}
