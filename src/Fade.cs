/*
 * Fades the alpha of a material's or GUI texture's color linearly over a number of seconds, as a
 * coroutine. Both overloads share one loop, and Awake stores the newest instance in use.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Fade : MonoBehaviour
{
	public static Fade use;

	public virtual void Awake()
	{
		use = this;
	}

	public virtual IEnumerator Alpha(Material material, float start, float end, float time)
	{
		return Alpha(a => { Color color = material.color; color.a = a; material.color = color; }, start, end, time);
	}

	public virtual IEnumerator Alpha(GUITexture texture, float start, float end, float time)
	{
		return Alpha(a => { Color color = texture.color; color.a = a; texture.color = color; }, start, end, time);
	}

	IEnumerator Alpha(Action<float> setAlpha, float start, float end, float time)
	{
		// With start 0, end 0.7 and time 3, at t = 1.5 the alpha is 0.35. If time is 0 or less,
		// the loop is skipped and only end is set.
		for (float t = 0; t < time; t += Time.deltaTime)
		{
			setAlpha(start + (end - start) * t / time);
			yield return null;
		}
		setAlpha(end);
	}
}
