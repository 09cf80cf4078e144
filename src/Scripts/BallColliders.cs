/*
 * Tracks which other balls touch this one. When at least two of them share this ball's ID, it
 * destroys the whole touching group through each ball's BallUpdater, spawns explosion effects and
 * awards a score. Contacts are held in a fixed ten-slot array, filled on collision enter and
 * cleared on exit. Each frame also flattens position and velocity onto the z = 0 plane.
 */
using UnityEngine;

public class BallColliders : MonoBehaviour
{
	public int ballID = 0;
	public GameObject explosion = null;
	public bool addExplosionForce = false;
	private const int maxObj = 10;
	
	struct Ball
	{
		public GameObject obj;
		public int ballID;
	};

	private Ball[] objList = null;
	private int totalObj = 0;
	/// <summary>
	/// Lets OnCollisionEnter run Start itself if a collision arrives before Unity has called Start.
	/// </summary>
	private bool startCalled = false;
	
	// Use this for initialization
	void Start ()
	{
		if(startCalled)
			return;
		objList = new Ball[maxObj];
		totalObj = 0;
		startCalled = true;
	}
	
	void OnCollisionEnter(Collision obj)
	{		
		if(!startCalled)
			Start();
		
		if(GameState.Instance.IsStickyBall())
		{
			rigidbody.useGravity = false;
			rigidbody.velocity = Vector3.zero;
		}
		
		BallColliders ballObj = obj.gameObject.GetComponent(typeof(BallColliders)) as BallColliders;
		
		if(!ballObj)
			return;

		for(int i = 0; i < maxObj; i++)
		{
			if(!objList[i].obj)
			{
				// totalObj is one past the highest slot in use, so the later loops can stop there;
				// when all ten slots are full the new contact is not recorded.
				if(totalObj < i + 1)
					totalObj = i + 1;
				objList[i].obj = obj.gameObject;
				objList[i].ballID = ballObj.ballID;
				break;
			}
		}
	
		if(totalObj < 2)
			return;

		int totalCount = 0;
		for(int i = 0; i < totalObj; i++)
		{
			if(!objList[i].obj)
				continue;
			if(objList[i].ballID == ballID)
				totalCount++;
		}
		// Needs two matching neighbours, i.e. three same-ID balls in contact; points double per
		// extra neighbour, e.g. 3 neighbours give 60 times the multiplier, and more than 5 give no
		// points but still raise the multiplier.
		if(totalCount >= 2)
		{
			for(int i = 0; i < totalObj; i++)
			{
				if(objList[i].obj && objList[i].ballID == ballID)
				{	
					try {
						if(explosion)
							Instantiate(explosion, objList[i].obj.transform.position, Quaternion.identity);
					}
					catch{}
					DestroyBall(objList[i].obj);
				}
			}
			if(explosion)
				Instantiate(explosion, transform.position, Quaternion.identity);
			DestroyBall(gameObject);
			
			if(totalCount == 2)
				GameState.Instance.AddScore(30 * GameState.Instance.GetBallMultiplier());
			else if(totalCount == 3)
				GameState.Instance.AddScore(60 * GameState.Instance.GetBallMultiplier());
			else if(totalCount == 4)
				GameState.Instance.AddScore(120 * GameState.Instance.GetBallMultiplier());
			else if(totalCount == 5)
				GameState.Instance.AddScore(240 * GameState.Instance.GetBallMultiplier());
	
			GameState.Instance.SetBallMultiplier(GameState.Instance.GetBallMultiplier() + 1);
		}
	}
	
	void DestroyBall(GameObject obj)
	{
		if(!obj)
		{
			Debug.LogError("Asked to destroy a NULL ball");
			return;
		}
		
		BallUpdater updater = obj.GetComponent(typeof(BallUpdater)) as BallUpdater;
		
		if(!updater)
		{
			Debug.LogError("Object passed that isn't a ball");
			return;
		}
		
		updater.DestroyBall();
	}
	
	void OnCollisionExit(Collision obj)
	{
		for(int i = 0; i < totalObj; i++)
		{
			if(objList[i].obj == obj.gameObject)
			{
				objList[i].obj = null;
				// When the last used slot empties, totalObj is recomputed as one past the highest
				// slot still filled.
				if(i + 1 == totalObj)
				{
					for(int j=0; j < maxObj; j++)
					{
						if(objList[j].obj)
							totalObj = j + 1;
					}
				}
				break;
			}
		}
	}
	
	public int GetBallID()
	{
		return ballID;
	}
	
	void Update()
	{
		// Pins the ball to z = 0 and removes z velocity, keeping play in the plane.
		Vector3 pos = gameObject.transform.position;
		pos.z = 0.0f;
		gameObject.transform.position = pos;
		
		pos = gameObject.rigidbody.velocity;
		pos.z = 0.0f;
		gameObject.rigidbody.velocity = pos;
	}
}
