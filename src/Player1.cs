using UnityEngine;

public class Player1 : Movementotherobjects {


	// Use this for initialization
	void Start () {
		position = this.gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Moves with last frame's speed, then the keys set it, overwriting any collision speed. A
		// wins over D.
		base.Update ();

		if (Input.GetKey (KeyCode.A) == true) {
			speedofobject = new Vector2 (-6f, 0);
		} else if (Input.GetKey (KeyCode.D) == true) {
			speedofobject = new Vector2 (6f, 0);
		} else {
			speedofobject = new Vector2 (0, 0);
		}

	}
}
