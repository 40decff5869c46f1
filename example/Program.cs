/*
 * Builds a bare scene of named objects (black texture, credits text, two audio sources, a Fade)
 * and returns the triggerEnd component added last. Main starts its trigger coroutine, then steps
 * simulated frames and prints the fade and audio values once per simulated second.
 */
using System;
using UnityEngine;

public static class Program
{
	public static triggerEnd Build()
	{
		new GameObject("BlackTexture").AddComponent<GUITexture>();
		new GameObject("Credits1").AddComponent<GUIText>();
		new GameObject("Spotlight").AddComponent<AudioSource>();
		new GameObject("breathSound").AddComponent<AudioSource>();
		new GameObject("Fade").AddComponent<Fade>();
		return new GameObject("End").AddComponent<triggerEnd>();
	}

	public static void Main(string[] args)
	{
		triggerEnd end = Build();
		// The first argument replaces the entering collider's tag. StartCoroutine runs the routine
		// up to its first yield right away.
		end.StartCoroutine(end.OnTriggerEnter(new GameObject("Camera") { tag = args.Length > 0 ? args[0] : "MainCamera" }.AddComponent<Collider>()));
		AudioSource walking = GameObject.Find("Spotlight").audio;
		// 1250 frames of 0.02 s cap the run at 25 simulated seconds. It stops sooner once Quit
		// clears isPlaying.
		for (int frame = 1; Application.isPlaying && frame <= 1250; frame++)
		{
			MonoBehaviour.Step(0.02f);
			if (frame % 50 == 0)
				Console.WriteLine($"{Time.time:F0} s: black {GameObject.Find("BlackTexture").guiTexture.color.a:F2}, credits {GameObject.Find("Credits1").guiText.material.color.a:F2}, walking {walking.volume:F2} playing {walking.isPlaying}, breath {GameObject.Find("breathSound").audio.volume:F2}");
		}
		Console.WriteLine(Application.isPlaying ? "No quit." : $"Quit at {Time.time:F2} s.");
	}
}
