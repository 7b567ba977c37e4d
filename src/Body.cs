/*
 * Stores a body's mass and 2D speed, either given or drawn at random.
 */
using UnityEngine;

public class Body{

	private float mass;
	private Vector2 speed;

	public Body(Vector2 speed, float mass) {
		this.mass = mass;
		this.speed = speed;
	}

	public Body() {
		// These are integer Random.Range overloads, so the mass is a whole number from 1 to 9 and
		// each speed component runs from -10 to 9.
		mass = Random.Range (1, 10);
		speed.x = Random.Range (-10, 10);
		speed.y = Random.Range (-10, 10);
	}

	public Vector2 getSpeed ()
	{
		return speed;
	}

	public float getMass () {
		return mass;
	}
}
