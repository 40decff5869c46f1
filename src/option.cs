/*
 * Serializable enum with two values, PerDuration and PerSecond.
 */
using System;

[Serializable]
public enum option
{
	PerDuration,
	PerSecond,
}
