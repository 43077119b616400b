// The start: it does the Unity editor's part for the game's scripts and no more. It builds the scene, sends Start, then
// reads one command a line from standard input and runs one frame of 0.1 s after each (README.md lists the commands).
using System;
using System.IO;
using UnityEngine;
using AssemblyCSharp;

public static class Program
{
	public static void Main()
	{
		Run(Console.In);
	}

	public static void Run(TextReader input)
	{
		Engine.Reset();
		var zombieAttack1 = new AudioClip { name = "zombieAttack1", length = 2 };
		new GameObject("menu").AddComponent<menuu>().skins = new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle() } };
		var elephant = new GameObject("elephant");
		elephant.AddComponent<Animation>();
		var attacker = elephant.AddComponent<elephantattck>();
		var carObject = new GameObject("car");
		carObject.AddComponent<AudioSource>();
		carObject.AddComponent<car>().zombieAttack1 = zombieAttack1;
		new GameObject("cube").AddComponent<OnTrigerEnterCubeAdd>();
		Soldier<status8>("soldier8", zombieAttack1);
		Soldier<status9>("soldier9", zombieAttack1);
		Engine.Send("Start");

		string line;
		while ((line = input.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float x = -1, y = -1;
			switch (words.Length == 0 ? "" : words[0])
			{
				case "click": x = float.Parse(words[1]); y = float.Parse(words[2]); break;
				case "enter": Find(words[1]).SendMessage("OnTriggerEnter", new GameObject(words[2]) { tag = words[2] }.AddComponent<Collider>()); break;
				case "hit": Find(words[1]).SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject(words[2]) { tag = words[2] } }); break;
				case "send": Find(words[1]).SendMessage(words[2]); break;
				case "attack": attacker.attack = true; break;
				case "isdie8": MSPFps.isdie8 = true; break;
				case "isdie9": MSPFps.isdie9 = true; break;
				case "wait":
					for (decimal t = 0; t < decimal.Parse(words[1]); t += 0.1m)
						Engine.Frame(0.1m);
					continue;
			}
			Engine.Frame(0.1m, x, y);
		}
	}

	static GameObject Find(string name)
	{
		return Engine.scene.Find(go => go.name == name);
	}

	// A soldier with the three behaviours that its death disables.
	static void Soldier<T>(string name, AudioClip zombieAttack1) where T : Component, new()
	{
		var go = new GameObject(name);
		go.AddComponent<Animation>();
		go.AddComponent<AudioSource>();
		dynamic status = go.AddComponent<T>();
		status.patrolBehaviour = go.AddComponent<PatrolBehavior>();
		status.marine = go.AddComponent<MarineTroopHitDownToRun>();
		status.activHit = go.AddComponent<ActivationCodeHitDown>();
		status.zombieAttack1 = zombieAttack1;
	}
}
