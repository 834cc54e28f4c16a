/*
 * Names one of three axes: X, Y or Z.
 */
using System;

[Serializable]
public enum ConstraintAxis
{
	X,
	Y,
	Z
}
