/*
 * Computes both bodies' velocities after a 2D collision. It rotates them into a frame whose x axis
 * lies along the line of action at the given angle in degrees. It applies the one-dimensional
 * restitution formula to that axis, keeps the perpendicular parts, and rotates back.
 */
using UnityEngine;

public static class Collisionspeed{

	public static Vector2[] getPostspeed(Vector2 objectonespeed, Vector2 objecttwospeed, 
	                                float massone, float masstwo, float e, float angle) {
		//rotated coordinates
		float rotatedspeedonex = objectonespeed.x*Mathd.CosD(angle) + objectonespeed.y*Mathd.SinD(angle);
		float rotatedspeedoney = -objectonespeed.x*Mathd.SinD(angle) + objectonespeed.y*Mathd.CosD(angle);

		float rotatedspeedtwox = objecttwospeed.x*Mathd.CosD(angle) + objecttwospeed.y*Mathd.SinD(angle);
		float rotatedspeedtwoy = -objecttwospeed.x*Mathd.SinD(angle) + objecttwospeed.y*Mathd.CosD(angle);

		//rotated and postcollision speed
		float postspeedonex = ((massone-e*masstwo)/(massone+masstwo))*rotatedspeedonex + ((((1+e)*masstwo)/(massone+masstwo)))*rotatedspeedtwox;
		// With e = 1 and equal masses, the along-line speeds swap: object one takes v2 and object
		// two takes v1.
		float postspeedtwox = ((1+e)*massone/(massone+masstwo))*rotatedspeedonex + ((masstwo-e*massone)/(massone+masstwo))*rotatedspeedtwox;

		//perpendicular components are unchanged
		float postspeedoney = rotatedspeedoney;
		float postspeedtwoy = rotatedspeedtwoy;

		//for return
		Vector2 postxyonespeed = new Vector2 (postspeedonex*Mathd.CosD(angle) - postspeedoney*Mathd.SinD(angle), postspeedonex*Mathd.SinD(angle) + postspeedoney*Mathd.CosD(angle));
		// The inverse rotation returns the results to world axes, and index 0 of the returned
		// array belongs to object one.
		Vector2 postxytwospeed = new Vector2 (postspeedtwox*Mathd.CosD(angle) - postspeedtwoy*Mathd.SinD(angle), postspeedtwox*Mathd.SinD(angle) + postspeedtwoy*Mathd.CosD(angle));

		return new Vector2[] { postxyonespeed, postxytwospeed };
	}
}
