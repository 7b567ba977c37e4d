using UnityEngine;

public class Player2 : Movementotherobjects {


	// Use this for initialization
	void Start () {
		position = this.gameObject.transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Moves with last frame's speed, then the keys set it, overwriting any collision speed.
		// LeftArrow wins.
		base.Update ();

		if (Input.GetKey (KeyCode.LeftArrow) == true) {
			speedofobject = new Vector2 (-6f, 0);
		} else if (Input.GetKey (KeyCode.RightArrow) == true) {
			speedofobject = new Vector2 (6f, 0);
		} else {
			speedofobject = new Vector2 (0, 0);
		}
	}
}
