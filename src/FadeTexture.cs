/*
 * Serializable enum naming two fade directions, in and out.
 */
using System;

[Serializable]
public enum FadeTexture
{
	In,
	Out,
}
