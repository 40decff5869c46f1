/*
 * Serializable enum of easing modes: none, in, out, both.
 */
using System;

[Serializable]
public enum EaseType
{
	None,
	In,
	Out,
	InOut,
}
