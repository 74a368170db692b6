/*
 * Exposes the most recently awakened DebugInfo through a static Instance holding two flags.
 */
using UnityEngine;

public class DebugInfo : MonoBehaviour
{
	public static DebugInfo Instance
	{
		get
		{
			// Null until some DebugInfo has run Awake.
			return _Instance;
		}
	}

	private static DebugInfo _Instance;

	public bool ShowZhangAiWu;
	public bool ShowAnQuanQu;

	void Awake()
	{
		_Instance = this;
	}
}
