using UnityEngine;

/// <summary>
/// This class is responsible for updating the ball's position when
/// it collides with other balls, Unity physics interferes with
/// how the balls sit next to each other.
/// </summary>
public class BallUpdater : MonoBehaviour 
{
	/// <summary>
	/// Marks a ball with no slot in the instance buffer. Update skips buffer writes while the index
	/// holds this value.
	/// </summary>
	private const int c_InvalidIndex = -1;
	
	//------------//
	// Properties //
	//------------//
	
	public int ballIndex = c_InvalidIndex;
	
	public bool monitorDot = false;

	private float angle;
	private float circum;
	private Vector3 lastPosition;
	
	public int ballID;
	
	// public references to prefabs on the editor
	public GameObject explosion;
	public GameObject scoreText;
	public GameObject rewardText;
	
	private bool startCalled = false;
	
	//---------//
	// Methods //
	//---------//
	
	/// <summary>
	/// Sets the type of the ball.
	/// </summary>
	/// <param name="id">ID.</param>
	public void SetBallType(int id)
	{
		ballID = id;	
	}
	
	/// <summary>
	/// Gets the type of the ball.
	/// </summary>
	/// <returns>The ball type.</returns>
	public int GetBallType()
	{
		return ballID;
	}
	
	/// <summary>
	/// Gets the index of the ball.
	/// </summary>
	/// <returns>The ball index.</returns>
	public int GetBallIndex()
	{
		return ballIndex;
	}
	
	/// <summary>
	/// Sets the index of the ball.
	/// </summary>
	/// <param name="nIndex">Index.</param>
	public void SetBallIndex( int nIndex )
	{
		ballIndex = nIndex;		
	}
	
	// Use this for initialization
	void Start () 
	{
		// Start() only gets called on a prefab the first time it is spawned.
		// We'll call it outside of that scenario.
		if ( startCalled == true )
		{
			// OnCollisionEnter may also call Start. Running it twice would reset lastPosition and
			// scale, dropping any movement not yet turned into rotation.
			return;
		}
		
		float nBallSize = GameState.Instance.GetBallRadius();
		// For a radius of 0.5, circum is about 3.1416. The scale below is set to the radius value
		// itself, not to the diameter.
		circum = 2 * Mathf.PI * nBallSize;	// circumference of the ball
		// We need to adjust the ball's scale when it spawns in the scene
		// or you'll have balls that are too big/small
		transform.localScale = new Vector3( nBallSize, nBallSize, nBallSize );
		// Make sure to record the ball's initial position
		lastPosition = transform.position;
		
		startCalled = true;
	}
	
	/// <summary>
	/// Removes the ball from the game so it can't be a factor in future game play.
	/// </summary>
	public void DestroyBall() 
	{
		BallRenderer.Instance.FreeBall( this.gameObject );
	}
	
	/// <summary>
	/// Called when this ball collides with another GameObject
	/// </summary>
	/// <param name="obj">Object.</param>
	void OnCollisionEnter( Collision obj ) 
	{
		if ( startCalled == false )
		{
			// A collision can arrive before Unity has run Start. Calling it here ensures scale,
			// circum and lastPosition are set first.
			Start();
		}
		
		// if the item is part of the bonus round (called sticky ball), its gravity
		// should be off
		if ( GameState.Instance.IsStickyBall() )
		{
			// This runs before the ball/glass check, so in the sticky round a ball stops on any
			// contact, including glass.
			rigidbody.useGravity = false;
			rigidbody.velocity = Vector3.zero;	
		}
		
		// The only colliders in the game should be glass and other balls, try to
		// receive the BallUpdater component
		BallUpdater ball = obj.gameObject.GetComponent( typeof(BallUpdater) ) as BallUpdater; 
		if ( !ball )
		{
			AudioManager.Instance.PlaySoundEffect( AudioManager.AudioID.GlassHit, 1.0f );	
			return;
		}
		
		int nBallCount = BallRenderer.Instance.BeginCollisionTest( ballIndex );
		// 3 or more items, we have a match
		if ( nBallCount >= 3 )
		{			
			// The score doubles per ball past 3: 3 balls give 30, 4 give 60, 5 give 120 and 6 give
			// 240. The added score is that value times the current multiplier, read before the +1
			// at the end of this block. For example, 4 balls at multiplier 2 add 120.
			int nScore = 30;
			
			if ( DropController.Instance.IsGameRunning )
			{
				GameState.Instance.RecordMatch( nBallCount );	
			}
						
			// The copy is needed because the doubling loop counts nBallCount down to 3.
			int matchedBalls = nBallCount;
			
			// double the score for each ball beyond the 3 needed for a match
			for( ; nBallCount > 3; nBallCount-- )
				nScore *= 2;
							
			if( matchedBalls >= 4 || GameState.Instance.GetBallMultiplier() >= 3 )
			{
				if( rewardText )
				{
					// Later checks override earlier ones, so the last true condition wins. For
					// example, multiplier 8 with 4 balls gives "Amazing", and 7 or more balls
					// always give "Unbelievable".
					string sCheer = "Awesome";
					
					if( GameState.Instance.GetBallMultiplier() >= 3 )
						sCheer = "Excellent";
					
					
					if( GameState.Instance.GetBallMultiplier() > 5 || matchedBalls == 5 )
						sCheer = "Fantastic";

					if( GameState.Instance.GetBallMultiplier() > 7 || matchedBalls == 6 )
						sCheer = "Amazing";
					
					if( GameState.Instance.GetBallMultiplier() > 9 )
						sCheer = "Incredible";

					if( GameState.Instance.GetBallMultiplier() > 11 || matchedBalls > 6 )
						sCheer = "Unbelievable";
											
					// get the reward text to spawn
					GameState.Instance.ShowReward( sCheer );			
					AudioManager.Instance.PlaySoundEffect( AudioManager.AudioID.DazzleText, 1.0f );	
				}			
			}
						
			// multiply the score based on our multiplier
			GameState.Instance.AddScore( nScore * GameState.Instance.GetBallMultiplier() );
			
			// spawn the score text object, it is the object that floats above
			// the ball.
			if ( scoreText && GameState.Instance.TrackScore )
			{
				GameObject oText = Instantiate( scoreText, transform.position, Quaternion.identity ) as GameObject;
				ScoreChing ching = oText.GetComponent( typeof(ScoreChing) ) as ScoreChing;
				if ( ching )
				{
					// place the score and multiplier values on the text.
					ching.SetScore( nScore, GameState.Instance.GetBallMultiplier(), false );
				}
			}
			else
			{
				// Match sounds play only when no floating score text is spawned.
				if( matchedBalls >= 5 )
					AudioManager.Instance.PlaySoundEffect( AudioManager.AudioID.Match5, .75f );
				else if( matchedBalls == 4 )
					AudioManager.Instance.PlaySoundEffect( AudioManager.AudioID.Match4, .75f );
				else
					AudioManager.Instance.PlaySoundEffect( AudioManager.AudioID.Match3, .75f );
			}
			
			// increase the ball multiplier by 1
			GameState.Instance.SetBallMultiplier( GameState.Instance.GetBallMultiplier() + 1 );
		}
		// no match
		else
		{				
			// Speed is clamped to 0..1 and scaled, so the volume never exceeds 0.125. A speed of
			// 0.4 gives 0.05.
			AudioManager.Instance.PlaySoundEffect( AudioManager.AudioID.MarbleRoll, (Mathf.Clamp01( rigidbody.velocity.magnitude ) * 0.125f ));	
		}
	}
	
	/// <summary>
	/// Called every frame, we will update the ball position and
	/// rotation if it has moved.
	/// </summary>
	void Update()
	{	
		Vector3 vCurrentPosition = transform.position;	
		// Physics can push balls off the z = 0 plane. Any drift beyond 0.001 snaps back so balls
		// stay in one layer.
		if ( vCurrentPosition.z > 0.001f || 
			 vCurrentPosition.z < -0.001f )
		{
			vCurrentPosition.z = 0;
			transform.position = vCurrentPosition;
		}
		// A ball that fell out of the play area goes back to the pool. The return skips any buffer
		// update for the freed object.
		if ( vCurrentPosition.y < -100 )
		{
			BallRenderer.Instance.FreeBall( this.gameObject) ;
			return;
		}
		
		Vector3 vCurrentVelocity = rigidbody.velocity;
		// Zeroing z velocity stops the drift from being reintroduced on the next physics step.
		if( vCurrentVelocity.z > .001f || 
			vCurrentVelocity.z < -.001f)
		{
			vCurrentVelocity.z = 0;
			rigidbody.velocity = vCurrentVelocity;
		}
		
		Vector3 vDelta = vCurrentPosition - lastPosition;	
		float nMagnitude = vDelta.magnitude;
		
		// lastPosition is not updated here, so small movements add up until their total exceeds
		// 0.015.
		if ( nMagnitude < 0.015f ) 
			return;
		
		if ( ballIndex == c_InvalidIndex )
		{
			Debug.LogError( "Unable to resolve ball index" );
		}
		
		// The ball should be updated in the instance buffer, no need to update if
		// there is no valid buffer index.
		if ( ballIndex != c_InvalidIndex )
		{
			// calculate the rotation
			float nRotDelta = nMagnitude / circum;
			// One circumference of travel is one full turn. With circum 3.14, a move of 0.785
			// changes the angle by π/2. Moving right lowers the angle and moving left raises it.
			// Purely vertical motion leaves the angle unchanged but still advances lastPosition.
			if ( lastPosition.x < vCurrentPosition.x )
			{
				angle -= 2 * Mathf.PI * nRotDelta;
			}
			else if ( lastPosition.x > vCurrentPosition.x )
			{
				angle += 2 * Mathf.PI * nRotDelta;
			}
			
			
			lastPosition = vCurrentPosition;
	
			// update the ball in the buffer
			BallRenderer.Instance.UpdateBall( this.gameObject, ballIndex, vCurrentPosition, angle );
		}
	}
}
