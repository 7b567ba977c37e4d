/*
 * Sine and cosine helpers that take angles in degrees instead of radians.
 */
using UnityEngine;

public static class Mathd {

	public static float SinD (float degrees) {
		return Mathf.Sin (degrees * Mathf.Deg2Rad);
	}

	public static float CosD (float degrees) {
		return Mathf.Cos (degrees * Mathf.Deg2Rad);
	}
}
