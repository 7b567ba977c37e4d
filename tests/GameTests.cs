using UnityEngine;
using Xunit;

// The stand-in's state is static (objects, held keys, deltaTime): one class, so xunit runs one test at a time.
public class GameTests {

	static T Make<T> (string name, string tag, float x, float y) where T : MonoBehaviour, new() {
		GameObject item = new GameObject (name);
		item.tag = tag;
		item.transform.position = new Vector3 (x, y, 0);
		T component = item.AddComponent<T> ();
		item.SendMessage ("Start");
		return component;
	}

	static void Near (float x, float y, Vector2 actual) {
		Assert.Equal (x, actual.x, 3);
		Assert.Equal (y, actual.y, 3);
	}

	[Fact]
	public void BallTakesMassAndSpeedFromBodyAndMoves () {
		Movement ball = Make<Movement> ("Ball", null, 1, 2);
		Vector2 speed = ball.speedofobject;
		Assert.InRange (ball.massofobject, 1, 9);
		Assert.InRange (speed.x, -10, 9);
		Assert.InRange (speed.y, -10, 9);

		Time.deltaTime = 0.5f;
		ball.gameObject.SendMessage ("Update");
		ball.gameObject.SendMessage ("Update");
		Near (1 + speed.x, 2 + speed.y, ball.gameObject.transform.position);
	}

	static void PaddleMovesWithKeys<T> (KeyCode left, KeyCode right) where T : Movementotherobjects, new() {
		T paddle = Make<T> ("Paddle", "Box", 1, 2);
		Time.deltaTime = 0.5f;
		Input.held.Clear ();
		Input.held.Add (left);
		paddle.gameObject.SendMessage ("Update");
		Near (-6, 0, paddle.speedofobject);

		Input.held.Clear ();
		Input.held.Add (right);
		paddle.gameObject.SendMessage ("Update");
		Near (6, 0, paddle.speedofobject);
		Near (-2, 2, paddle.gameObject.transform.position);

		Input.held.Clear ();
		paddle.gameObject.SendMessage ("Update");
		Near (0, 0, paddle.speedofobject);
		Near (1, 2, paddle.gameObject.transform.position);
	}

	[Fact]
	public void Player1MovesWithAAndD () {
		PaddleMovesWithKeys<Player1> (KeyCode.A, KeyCode.D);
	}

	[Fact]
	public void Player2MovesWithTheArrows () {
		PaddleMovesWithKeys<Player2> (KeyCode.LeftArrow, KeyCode.RightArrow);
	}

	static Manager Collide (Movement ball, Movementotherobjects other, float pointx, float pointy) {
		Manager manager = Make<Manager> ("Manager", null, 0, 0);
		Collision collision = new Collision ();
		collision.gameObject = other.gameObject;
		collision.contacts = new ContactPoint[] { new ContactPoint () };
		collision.contacts[0].point = new Vector3 (pointx, pointy, 0);
		ball.gameObject.SendMessage ("OnCollisionEnter", collision);
		manager.gameObject.SendMessage ("Update");
		return manager;
	}

	[Fact]
	public void SphereCollisionRunsAlongTheCentres () {
		Movement ball = Make<Movement> ("Ball", null, 0, 0);
		ball.speedofobject = new Vector2 (5, 0);
		ball.massofobject = 1;
		Movementotherobjects sphere = Make<Movementotherobjects> ("Sphere", "Sphere", 3, 4);
		sphere.massofobject = 1;

		// equal masses: the ball hands its speed along (0.6, 0.8) to the sphere and keeps the rest
		Manager manager = Collide (ball, sphere, 9, 9);
		Near (3.2f, -2.4f, ball.speedofobject);
		Near (1.8f, 2.4f, sphere.speedofobject);

		manager.gameObject.SendMessage ("Update");
		Near (3.2f, -2.4f, ball.speedofobject);
		Near (1.8f, 2.4f, sphere.speedofobject);
	}

	[Fact]
	public void BoxCollisionRunsToTheContactPoint () {
		Movement ball = Make<Movement> ("Ball", null, 0, 0);
		ball.speedofobject = new Vector2 (2, 0);
		Player1 paddle = Make<Player1> ("Player1", "Box", 0, -3);

		// the paddle's huge mass turns the ball back along (1, -1)
		Collide (ball, paddle, 1, -1);
		Near (0, 2, ball.speedofobject);
		Near (0, 0, paddle.speedofobject);
	}

	[Fact]
	public void PostspeedKeepsTheCrossComponentAndUsesE () {
		Vector2[] post = Collisionspeed.getPostspeed (new Vector2 (2, 4), new Vector2 (0, 0), 1, 3, 0.5f, 90);
		Near (2, -0.5f, post[0]);
		Near (0, 1.5f, post[1]);
	}
}
