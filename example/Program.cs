// The example host: it plays Unity's part for the scripts in src/, and no more. It builds the scene in code,
// sends Start once, then runs one frame for each line of standard input (the KeyCode names held in that frame):
// OnCollisionEnter to the ball when it starts to touch an object, Update to each object, and one line of where things are.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Program {

	static GameObject Make<T> (string name, string tag, float x, float y, float width, float height) where T : MonoBehaviour, new() {
		GameObject item = new GameObject (name);
		item.tag = tag;
		item.transform.position = new Vector3 (x, y, 0);
		item.transform.localScale = new Vector3 (width, height, 1);
		item.AddComponent<T> ();
		return item;
	}

	// the point of the object nearest to the centre: a circle for "Sphere", a rectangle for "Box"
	static Vector3 Nearest (GameObject item, Vector3 centre) {
		Vector2 position = item.transform.position;
		Vector2 half = (Vector2)item.transform.localScale * 0.5f;
		if (item.tag == "Sphere") {
			Vector2 line = centre - item.transform.position;
			return position + line * (half.x / Length (line));
		}
		return new Vector3 (Math.Clamp (centre.x, position.x - half.x, position.x + half.x), Math.Clamp (centre.y, position.y - half.y, position.y + half.y), 0);
	}

	static float Length (Vector2 v) {
		return (float)Math.Sqrt (v.x * v.x + v.y * v.y);
	}

	static string Show (Vector2 v) {
		return string.Format ("({0:F2}, {1:F2})", v.x, v.y);
	}

	static void Main () {
		Time.deltaTime = 0.02f;
		GameObject ball = Make<Movement> ("Ball", null, 0, 0, 1, 1);
		GameObject[] scene = { Make<Manager> ("Manager", null, 0, 0, 1, 1), ball,
			Make<Player1> ("Player1", "Box", 0, -4, 4, 0.5f), Make<Player2> ("Player2", "Box", 0, 4, 4, 0.5f),
			Make<Movementotherobjects> ("Sphere", "Sphere", 4, 0, 1, 1) };
		foreach (GameObject item in scene) {
			item.SendMessage ("Start");
		}

		HashSet<GameObject> touching = new HashSet<GameObject> ();
		string keys;
		for (int frame = 1; (keys = Console.ReadLine ()) != null; frame++) {
			Input.held.Clear ();
			foreach (string word in keys.Split (' ')) {
				if (Enum.IsDefined (typeof (KeyCode), word)) {
					Input.held.Add ((KeyCode)Enum.Parse (typeof (KeyCode), word));
				}
			}

			foreach (GameObject item in scene) {
				if (item.tag == null) {
					continue;
				}
				Vector3 point = Nearest (item, ball.transform.position);
				if (Length (point - ball.transform.position) > ball.transform.localScale.x / 2) {
					touching.Remove (item);
				} else if (touching.Add (item)) {
					Collision collision = new Collision ();
					collision.gameObject = item;
					collision.contacts = new ContactPoint[] { new ContactPoint () };
					collision.contacts[0].point = point;
					ball.SendMessage ("OnCollisionEnter", collision);
				}
			}

			string shown = "frame " + frame;
			foreach (GameObject item in scene) {
				item.SendMessage ("Update");
				shown += " " + item.name + " " + Show (item.transform.position);
			}
			Console.WriteLine (shown + " ball speed " + Show (ball.GetComponent<Movement> ().speedofobject));
		}
	}
}
