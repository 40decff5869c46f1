/*
 * Drives the end trigger at 50 frames a second and checks a timeline. A Player collider changes
 * nothing. After the MainCamera enters, the screen is black by 0.5 s and the breath is silent from
 * 6.1 s. The credits rise from hidden at 9 s to 0.7 by 12 s, hold until 15 s, and are hidden again
 * by 18 s.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void EnteringTheEndTriggerEndsTheGame()
	{
		triggerEnd end = Program.Build();
		GUITexture black = GameObject.Find("BlackTexture").guiTexture;
		Material credits = GameObject.Find("Credits1").guiText.material;
		AudioSource walking = GameObject.Find("Spotlight").audio, breath = GameObject.Find("breathSound").audio;
		void Enter(string tag) => end.StartCoroutine(end.OnTriggerEnter(new GameObject(tag) { tag = tag }.AddComponent<Collider>()));
		Enter("Player");
		Assert.True(credits.color.a == 1 && walking.enabled);
		Enter("MainCamera");
		int frame = 0; // 50 frames a second
		while (Application.isPlaying && ++frame <= 1100)
		{
			MonoBehaviour.Step(0.02f);
			if (frame < 9) Assert.True(walking.enabled);
			if (frame > 25) Assert.Equal(1, black.color.a);
			if (frame >= 305) Assert.Equal(0, breath.volume);
			if (frame <= 450 || frame >= 900) Assert.Equal(0, credits.color.a, 0.01f);
			if (frame == 525) Assert.Equal(0.35f, credits.color.a, 0.02f);
			if (frame >= 600 && frame <= 750) Assert.Equal(0.7f, credits.color.a, 0.01f);
		}
		// The loop leaves frame at the last stepped frame once Quit runs, about 21 s in. It ends
		// at 1101 if Quit never runs.
		Assert.InRange(frame, 1050, 1052);
		Assert.True(!walking.enabled && !walking.isPlaying && walking.volume <= 0.01f);
	}
}
