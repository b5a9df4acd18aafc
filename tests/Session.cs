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

	public GameObject Obj(string path) => Engine.FindAny(path);
	public T Get<T>(string path) => Obj(path).GetComponent<T>();
	public int Pref(string key) => PlayerPrefs.GetInt(key);
	public IEnumerable<string> Errors => Lines.Where(l => l.StartsWith("error"));
}
