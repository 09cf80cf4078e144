/*
 * At start, drops numBalls balls through the scene's BallRenderer, each of a random type. They are
 * laid out in rows that snake back and forth across width, centred on the emitter.
 */
using UnityEngine;

public class BallEmitter : MonoBehaviour {
	
	public float width = 10;
	public int numBalls = 100;
	public float dropTime = 0.1f;
	public bool useGravity = true;
	
	// Use this for initialization
	void Start () {
		DropSomeBalls (numBalls);
	}
	
	public int GetNumBalls() {
		return numBalls;
	}
	
	public void DropSomeBalls(int Amount) {
		
		Vector3 vec = new Vector3(transform.position.x, transform.position.y, 0);
		float sideOff = 2.5f;
		float leftSide = vec.x - width / 2;
		float rightSide = vec.x + width / 2;

		BallRenderer myGenerator = (BallRenderer) FindObjectOfType(typeof(BallRenderer));
		if (!myGenerator) {
			Debug.LogError ("Unable to resolve ball manager");
			return;
		}
		
		vec.x = leftSide;
		for (int i = 0; i < Amount; ++i) 
		{
			// The integer Random.Range excludes its upper bound, so the type runs from 0 to
			// count-1.
			int ballType = Random.Range(0,GameState.Instance.GetNumBallTypes());
			GameObject createdBall = myGenerator.AllocateBall(ballType,vec);
			
			createdBall.rigidbody.useGravity = useGravity;

			vec.x += sideOff;	
			// With x=0 and width 10, the first row gets balls at -5, -2.5, 0 and 2.5. Reaching 5
			// flips direction and raises y by 2.5, so the next row runs 5, 2.5, 0, -2.5.
			if ((vec.x >= rightSide) || (vec.x <= leftSide)) {
				sideOff *= -1;
				vec.y += 2.5f;
				if (vec.x > rightSide)
				{
					vec.x = rightSide;	
				}
				if (vec.x < leftSide)
				{
					vec.x = leftSide;	
				}
			}

		}
	}
}
