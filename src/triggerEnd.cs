/*
 * Runs an ending sequence when a collider tagged MainCamera or endCollider enters this trigger. It
 * fades a black texture and the credits text through the shared Fade.use instance, fades both
 * sounds out in parallel, then quits.
 */
using System;
using UnityEngine;
using System.Collections;
using Object = UnityEngine.Object;

[Serializable]
public class triggerEnd : MonoBehaviour
{
	public UnityEngine.AudioSource walkingSound;
	public GameObject breathSound;

	public virtual IEnumerator OnTriggerEnter(UnityEngine.Collider other)
	{
		if (other.gameObject.CompareTag("MainCamera") || other.gameObject.CompareTag("endCollider"))
		{
			UnityEngine.GUITexture blackTexture = GameObject.Find("BlackTexture").guiTexture;
			UnityEngine.GUIText credits1 = GameObject.Find("Credits1").guiText;
			// Also looked up in FadeOutWalkSound, which only searches when the field is still
			// empty.
			walkingSound = GameObject.Find("Spotlight").GetComponent<AudioSource>();

			Fade.use.StartCoroutine(Fade.use.Alpha(credits1.material, 1, 0, 0));
			Fade.use.StartCoroutine(Fade.use.Alpha(blackTexture, 0, 1, 0.5f));
			StartCoroutine(FadeOutWalkSound(0.1f));
			StartCoroutine(FadeOutBreathSound());
			// The three waits place the quit 21 seconds (9 + 6 + 6) after entry.
			yield return new UnityEngine.WaitForSeconds(9);
			Fade.use.StartCoroutine(Fade.use.Alpha(credits1.material, 0, 0.7f, 3));
			yield return new UnityEngine.WaitForSeconds(6);
			Fade.use.StartCoroutine(Fade.use.Alpha(credits1.material, 0.7f, 0, 3));
			yield return new UnityEngine.WaitForSeconds(6);
			UnityEngine.Application.Quit();
		}
	}

    // audio fade out
    public virtual IEnumerator FadeOutWalkSound(float fadeSpeed)
    {
        if (!walkingSound)
            walkingSound =
                GameObject.Find("Spotlight").GetComponent<AudioSource>();

        if (walkingSound)
        {
            // Each pass subtracts fadeSpeed and waits briefly, so from volume 1 at 0.1 the loop
            // ends after ten passes.
            while (walkingSound.audio.volume > .01f)
            {
                walkingSound.audio.volume = walkingSound.audio.volume - fadeSpeed;
                yield return new UnityEngine.WaitForSeconds(.001f);
            }

            walkingSound.audio.Pause();
            walkingSound.enabled = false;
        }
    }

    // audio fade out
    public virtual IEnumerator FadeOutBreathSound()
    {
        if (!breathSound)
            breathSound = GameObject.Find("breathSound");

        if (breathSound)
        {
            // Volume steps 0.95, 0.90 down to 0.05, one step every 0.3 s. That is 19 steps or 5.7
            // s, then it is set to zero.
            int i = 19;
            while (i > 0)
            {
                breathSound.audio.volume = i*0.05f;
                yield return new UnityEngine.WaitForSeconds(.3f);
                i--;
            }
            breathSound.audio.volume = 0;
        }
    }

	public virtual void Main()
	{
	}
}
