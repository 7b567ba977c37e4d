/*
 * Base for objects moved by their own speed, whose mass and speed Manager reads and replaces after
 * a collision.
 */
using UnityEngine;

public class Movementotherobjects : MonoBehaviour {

	[SerializeField]
	protected Vector2 position;

	[SerializeField]
	protected Vector2 speed = new Vector2 (0, 0);

	/// <summary>
	/// This huge mass makes Collisionspeed give object one about -e·v1 + (1+e)·v2 along the line,
	/// while this object's speed barely changes.
	/// </summary>
	[SerializeField]
	protected float mass = 1000000000000000000.0f; //constant mass for Player1 and Player2

	// Use this for initialization
	void Start () {
		position = this.gameObject.transform.position;
	}

	protected void Update () {
		Debug.Log ("hello");
		position += speed * Time.deltaTime;
		this.gameObject.transform.position = position;
	}

	public float massofobject {
		get {
			return mass;
		}
		set {
			mass = value;
		}
	}
	
	public Vector2 speedofobject {
		get {
			return speed;
		}
		set {
			speed = value;
		}
	}
	
	public Vector2 positionofobject {
		get {
			return position;
		}
		set {
			position = value;
		}
	}
}
