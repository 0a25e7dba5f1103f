using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts without saved progress, builds a scene through the start and reads what is printed.
public abstract class SceneTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	protected readonly StringWriter output = new StringWriter();

	protected SceneTest()
	{
		File.Delete("PlayerPrefs.txt");
		PlayerSelection_Script.loadedLevelName = null;
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected static void Open(string scene)
	{
		Program.Open(scene);
		Engine.Run(0.1f);
	}

	protected static void Click(string line, float seconds = 0.1f)
	{
		Program.Click(line);
		Engine.Run(seconds);
	}

	protected static string Scene { get { return Engine.sceneNames[Application.loadedLevel]; } }
	protected static GameObject Find(string name) { return Engine.objects.First(o => o.name == name); }
	protected static bool Shown(string name) { return GameObject.Find(name) != null; }
	protected static Text TextOf(string name) { return Find(name).components.OfType<Text>().Single(); }
	protected int Count(string printed) { return output.ToString().Split(printed).Length - 1; }
}
