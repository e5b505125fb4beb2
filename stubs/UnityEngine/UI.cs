// Stand-in for the Unity engine: the UI components and the scene manager that the scripts use.
using System;

namespace UnityEngine.UI
{
	public sealed class Text : Behaviour
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public TextAnchor alignment { get; set; }

		public override string Describe () => $"Text \"{text}\" {color} {alignment}" + (enabled ? "" : " (disabled)");
	}

	public sealed class Image : Behaviour
	{
		public Sprite sprite { get; set; }
		public float fillAmount { get; set; } = 1;
		public Color color { get; set; } = Color.white;

		public override string Describe () => $"Image{(sprite == null ? "" : " " + sprite.name)} fill {fillAmount:0.##} {color}" + (enabled ? "" : " (disabled)");
	}

	public sealed class Button : Behaviour
	{
		public bool interactable { get; set; } = true;

		// Hook for the host: what a click does; it fires only while the button is active and
		// interactable.
		public Action onClick;

		public bool Click ()
		{
			if (!gameObject.activeInHierarchy || !enabled || !interactable)
				return false;
			onClick ();
			return true;
		}

		public override string Describe () => "Button" + (interactable ? "" : " (not interactable)");
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Takes effect at the end of the frame.
		public static void LoadScene (string sceneName) => Engine.pendingScene = sceneName;
	}
}
