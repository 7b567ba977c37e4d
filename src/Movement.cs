/*
 * Moves its object in a straight line, with a random speed and mass taken from Body. On contact it
 * hands itself, the other object and the first contact point to the object named Manager, which
 * later replaces the speed through speedofobject.
 */
using UnityEngine;

public class Movement : MonoBehaviour {

	private Vector2 speed;
	private Vector2 position = new Vector2 (0, 0);
	private float mass = 10f;

	// Use this for initialization
	void Start () {
		position = this.gameObject.transform.position;
		Body mybody = new Body ();
		mass = mybody.getMass ();
		speed = mybody.getSpeed ();
	}
	
	// Update is called once per frame
	void Update () {
		// Position is integrated by hand each frame, and the transform follows it.
		position += speed * Time.deltaTime;
		this.gameObject.transform.position = position;
	}

	void OnCollisionEnter(Collision other) {
		GameObject.Find ("Manager").GetComponent<Manager> ().setArray = returnGameObjects (this.gameObject, other.gameObject);
		GameObject.Find ("Manager").GetComponent<Manager> ().setContactPoint = other.contacts [0];
	}

	public GameObject[] returnGameObjects (GameObject one, GameObject two) {
		GameObject[] array = new GameObject[2];
		array [0] = one;
		array [1] = two;
		return array;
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
}
