/*
 * Resolves one collision per frame. A moving object reports itself and the object it hit through
 * setArray and setContactPoint. Update then finds the line of action and turns it into an angle.
 * It passes the Movement and Movementotherobjects speeds and masses to Collisionspeed, writes the
 * results back and clears the pair.
 */
using UnityEngine;
using System;
using System.Linq;

public class Manager : MonoBehaviour {


	private GameObject[] array = new GameObject[2];
	private float degrees;
	/// <summary>
	/// Restitution coefficient; 1 gives an elastic collision.
	/// </summary>
	private float e = 1;

	ContactPoint contact;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!isNullorEmpty (array)) {
			if (array[1].tag == "Sphere") {
				// For spheres the line of action runs centre to centre, while for boxes it runs
				// from object one to the contact point.
				degrees = getDegrees (getLineofActionCircles (array));
			} else if (array[1].tag == "Box") {
				degrees = getDegrees (getLineofActionSquares (array));
			}

			Vector2[] postspeed = Collisionspeed.getPostspeed(array[0].GetComponent<Movement>().speedofobject, 
			                                             array[1].GetComponent<Movementotherobjects>().speedofobject, 
			                                             array[0].GetComponent<Movement>().massofobject, 
			                                             array[1].GetComponent<Movementotherobjects>().massofobject,
			                                             e, degrees);
			array[0].GetComponent<Movement>().speedofobject = postspeed[0];
			array[1].GetComponent<Movementotherobjects>().speedofobject = postspeed[1];
			// Nulling both slots makes isNullorEmpty return true, so each reported pair is
			// resolved only once.
			Array.Clear (array, 0, array.Length);
		}
	}

	public GameObject[] setArray {
		set {
			array = value;
		}
	}

	public ContactPoint setContactPoint {
		set {
			contact = value;
		}
	}

	private bool isNullorEmpty (GameObject[] objects) {
		if (objects == null || objects.Length == 0) {
			return true;
		}

		return objects.All (item => item == null );
	}

	private Vector3 getLineofActionCircles (GameObject[] objects) {
		return objects [1].transform.position - objects [0].transform.position;
	}

	private Vector3 getLineofActionSquares (GameObject[] objects) {
		Vector3 line = contact.point - objects [0].transform.position;
		Debug.Log (line.x + " " + line.y);
		return line;
	}

	private float getDegrees(Vector3 line) {
		float angle = Mathf.Rad2Deg * Mathf.Atan2 (line.y, line.x);
		// Maps Atan2's range to (0, 360], so -90 becomes 270 and 0 becomes 360.
		angle = (angle > 0) ? angle : (360 + angle);
		
		return angle;
	}
}
