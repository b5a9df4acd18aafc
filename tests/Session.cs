using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A player's session: the host started from a reset, its output lines kept.</summary>
public class Session
{
	public readonly List<string> Lines = new List<string>();
	readonly GameHost host;

	public Session(params string[] commands)
	{
		host = new GameHost(Lines.Add);
		host.Start();
		Run(commands);
	}

	/// <summary>Runs host commands and gives the lines they printed.</summary>
	public List<string> Run(params string[] commands)
	{
		int before = Lines.Count;
		foreach (string command in commands)
			host.Run(command);
		return Lines.Skip(before).ToList();
	}

	/// <summary>Main at this stage, then these commands.</summary>
	public static Session Stage(int level, params string[] more) => new Session(new[] { "pref GRAND_LEVEL " + level, "load Main" }.Concat(more).ToArray());

	/// <summary>The path of a character's hand (side Left or Right) under its root.</summary>
	public static string Hand(string root, string side) =>
		root + "/Bind_Hips/Bind_Spine/Bind_Spine1/Bind_Spine2/Bind_" + side + "Shoulder/Bind_" + side + "Arm/Bind_" + side + "ForeArm/Bind_" + side + "Hand";

	public GameObject Obj(string path) => Engine.FindAny(path);
	public T Get<T>(string path) => Obj(path).GetComponent<T>();
	public int Pref(string key) => PlayerPrefs.GetInt(key);
	public IEnumerable<string> Errors => Lines.Where(l => l.StartsWith("error"));
}
