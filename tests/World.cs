using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The tests share the scene, PlayerPrefs and the scripts' static fields.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class World
{
	// An empty scene, and the scripts' static fields back to zero.
	public static void Reset ()
	{
		Engine.Reset();
		foreach (Type t in typeof(ZombiesCreation).Assembly.GetTypes())
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
	}

	// The game's scene as the Player builds it, one frame on.
	public static GameObject Game ()
	{
		Reset();
		Host.BuildScene();
		Engine.Step();
		return GameObject.Find("GameManger");
	}

	public static GameObject MainCamera ()
	{
		GameObject camera = new GameObject("Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		return camera;
	}

	public static void Near (Vector3 expected, Vector3 actual, float within = 0.01f)
	{
		Assert.True((expected - actual).magnitude < within, "expected " + expected + ", was " + actual);
	}

	public static void Near (float x, float y, Vector2 actual)
	{
		Near(new Vector3(x, y, 0), actual);
	}
}
