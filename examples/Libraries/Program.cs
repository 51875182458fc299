// The Discord libraries used as a caller would, on the UnityEngine stand-in: a few entities, a
// transform lock, the Scene view's outlines, and a Process run for a few frames.
using System.Collections;
using Discord.Editing.Components.DrawComponents;
using Discord.Editing.Components.SceneComponents;
using Discord.Editing.Extensions.TransformLockExtensions;
using Discord.Flow;
using Discord.Graphics.Utilities.EntityUtilities;
using Discord.Graphics.Utilities.TextureUtilities;
using Discord.Logging;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Step logs 3, 2 and 1 and yields after each, so the count is spread over three steps.
	/// </summary>
	private sealed class Countdown : Process
	{
		protected override IEnumerator Step()
		{
			for (var count = 3; count > 0; count--)
			{
				Log.Message("Countdown::{0}", count);
				yield return null;
			}
		}
	}

	public static void Main()
	{
		var root = new GameObject("Entities");
		var cube = GenerateTintedCubeEntity.Perform(new Vector3(1, 1, 1), Vector3.zero);
		var sprite = GenerateSpriteEntity.Tinted(GenerateTexture.Perform(4, 2, Color.red));
		var hexagon = GenerateTintedHexagonEntity.Perform(1f, Vector3.zero);
		foreach (var entity in new Component[] { cube, sprite, hexagon }) entity.transform.parent = root.transform;

		Debug.LogFormat("Made {0}, {1} ({2}) and {3}", cube.name, sprite.name, sprite.Type, hexagon.name);

		// AddLock comes before the move and UpdateLock after it; LockedPosition is read only after
		// UpdateLock.
		hexagon.AddLock();
		hexagon.transform.localPosition = new Vector3(3, 0, 0);
		hexagon.UpdateLock();
		Debug.LogFormat("Hexagon locked at {0}", hexagon.GetComponent<TransformLock>().LockedPosition);

		root.AddComponent<DrawCubeMeshes>();
		root.AddComponent<DrawQuadMeshes>();
		root.AddComponent<DrawHexagonMeshes>();
		PlayerLoop.DrawGizmos();

		var process = new Countdown();
		process.Stopped += (sender, args) => Debug.Log("Countdown stopped");
		process.Perform();
		// At 0.025 seconds a frame, 0.1 seconds is four frames; Stop is called after them, and one
		// more frame follows.
		PlayerLoop.Run(0.1f, 0.025f);
		process.Stop();
		PlayerLoop.Frame(0.025f);
	}
}
