/*
 * Draws every pooled marble as a textured quad in one shared mesh and manages the pool behind it.
 * A fixed array of 500 descriptors marks each slot as free, active (a live physics object) or
 * particle (a fading quad whose object is hidden). A used list and per-type counters are derived
 * from those states and rebuilt lazily whenever dirtyUsedList is set. Gameplay code allocates and
 * frees balls, runs flood-fill collision tests that queue same-type groups, and asks which type to
 * drop next. Each Update rebuilds the vertex, UV, colour and index buffers from the used list,
 * adds an optional laser quad, removes queued groups and uploads the mesh.
 */
using UnityEngine;

/** Custom Ball Renderer, that way we don't have to use so many individual sphere renderers.
	 
	Rederer contains 2 triangles per quad, where each vertex has full geometry information and not shared info.  Although
	The current prototype code isn't the ideal implementation, it certainly does the job, so it'll stay this way for a bit. */
public class BallRenderer : MonoBehaviour{
	
	public float texWidth = 0.25f;
	public float texHeight = 0.25f;
	
	public Mesh mesh;
	
	public float meshScale = 1.0f;
	
	public Material LowResMaterial;
	
	private Vector3[] vertices;
	private Vector3[] normals;
	private Color[] colors;
	private Vector2[] uv;
	private int[] triangles;
	private int[] collisionList;
	private int collisionListSize;
	static BallRenderer s_renderer = null;
	private Texture currentMarbleTexture = null;

	/// <summary>
	/// Free slots can be handed out by AllocateBall. Active and Particle slots both sit in the used
	/// list and are drawn, but only Active ones are counted, tested for collisions or backed by a
	/// visible physics object.
	/// </summary>
	enum BallState{
		Active = 0,
		Free = 1,
		Particle = 2
	}
	
	/// <summary>
	/// Stored in lastDroppedBall so that the next GetBallToDrop call excludes no type.
	/// </summary>
	private const int c_NoBallChosen = -1;
	/// <summary>
	/// Entries are unique because TestCollision skips indices already listed, so the pool size
	/// bounds the list.
	/// </summary>
	private const int c_MaxCollisionListSize = c_MaxBalls;
	private const int c_MaxBalls = 500;
	private const int c_PreallocBalls = 100;
	private const int c_MaxBallTypes = 15;
	/// <summary>
	/// Maps a ball type to a texture slot in uvList. It is the identity until a level load shuffles
	/// it, so the same type can use a different slot from one level to the next.
	/// </summary>
	private int [] ballMapper = new int[c_MaxBallTypes];
	private const float subPixel = 1.0f/256f;
	
	/// <summary>
	/// Returns the cached renderer if there is one, else the first BallRenderer in the scene, else
	/// one added to a new GameObject. The result is cached so later calls skip the search.
	/// </summary>
	public static BallRenderer Instance{
		get{
			if(s_renderer){
				return s_renderer;
			}
			
			s_renderer = GameObject.FindObjectOfType(typeof(BallRenderer)) as BallRenderer;
			if (!s_renderer){
				GameObject go = new GameObject("Ball Renderer");
			    go.AddComponent(typeof(BallRenderer));
				s_renderer = go.GetComponent(typeof(BallRenderer)) as BallRenderer;
			}
			
			return s_renderer;
		}
	}

	/// <summary>
	/// While a ball is active, pos is refreshed from its physics object; while it fades, pos is
	/// moved by dir instead. alpha and rotation feed the vertex colours and the corner angles.
	/// </summary>
	struct BallDescriptor{
		public Vector3 pos;
		public Vector2 uv;
		public float rotation;
		public int ballType;
		public GameObject obj;
		public float alpha;
		public Vector3 dir;
		public BallState state; // 0 = active, 1 = free, 2 = particle
	};
	
	private BallDescriptor[] balls;			// full ball list, including balls in play and drop queue
	private int[] freeList;					// ball indices and the corresponding slots that are available
	public int[] usedList;					// ball indexes of items that are not in the free list
	public int[] ballCounter;				// ball counter, counts how many balls we have per type
	/// <summary>
	/// Scratch array of type ids that GetBallToDrop reorders by count; cleared on level load.
	/// </summary>
	private int[] ballSorter;	

	/// <summary>
	/// Number of valid entries at the front of usedList.
	/// </summary>
	public int usedSize;
	private int vertexCount;
	private int triCount;
	private int lastFrame;
	private int currentFrame;
	private int createdBalls;
	
	/// <summary>
	/// Type returned by the previous GetBallToDrop call, which the random passes skip so the same
	/// type is not returned twice in a row.
	/// </summary>
	private int lastDroppedBall;
	
	float radius;
	float touchDistanceSqr;
	float quickRejectDistance;
	float lastBallDrop = 0.0f;
	
	public GameObject ballObject;

	Vector3 vEmitterPos;
	

	public bool laserPointer;
	public int laserIndex;
	/// <summary>
	/// The ball at this slot is drawn after every other solid ball, so its triangles come later in
	/// the index buffer.
	/// </summary>
	private int nextBallIndex;
	private float laserSize = 0.05f;
	
	/// <summary>
	/// Set by allocation, freeing and level loads; every reader of usedList, ballCounter or
	/// numActiveBalls rebuilds first when it is set.
	/// </summary>
	private bool dirtyUsedList = true;
	/// <summary>
	/// May be null; the drawing code checks it before reporting areas to redraw.
	/// </summary>
	private DirtyRect dirtyRect;
	
	GameObject editorBallParent;
	
	void Awake()
	{		
		// preallocate all of the arrays
		balls = new BallDescriptor[c_MaxBalls];
		freeList = new int[c_MaxBalls];
		usedList = new int[c_MaxBalls];
		collisionList = new int[c_MaxCollisionListSize];
		ballCounter = new int[c_MaxBallTypes];
		ballSorter = new int[c_MaxBallTypes];
		collisionListSize = 0;
		
		for( int ballMapTest = 0; ballMapTest < c_MaxBallTypes; ballMapTest++ )
		{
			ballMapper[ballMapTest] = ballMapTest;
		}
		
		DontDestroyOnLoad(this);
		
		// Each ball plus its highlight takes 8 vertices and 12 indices, and the laser takes 4 and
		// 6, so these buffers hold 250 ball-and-highlight pairs.
		vertices = new Vector3[2000];
		normals = new Vector3[2000];
		colors = new Color[2000];
		uv = new Vector2[2000];
		triangles = new int[3000];

		// Normals all face negative z and are never changed after this; the same array is uploaded
		// every frame.
		for(int i = 0; i < 2000; i ++)
			normals[i] = Vector3.back;

			
		radius = GameState.Instance.GetBallRadius();
		// Example with a radius of 0.5: 0.5 * 1.2 * 2 = 1.2 is the centre distance that counts as
		// touching, quickRejectDistance is 2.4, and the squared touch distance is 1.44.
		touchDistanceSqr = radius * 1.2f;
		touchDistanceSqr *= 2.0f;
		quickRejectDistance = touchDistanceSqr*2.0f;
		touchDistanceSqr *= touchDistanceSqr;
		
		lastFrame = 0;
		currentFrame = 0;
		usedSize = 0;
		
		// The z of the emitter position is dropped; UpdateBall subtracts this position from
		// incoming ball positions.
		vEmitterPos = new Vector3(this.transform.position.x, this.transform.position.y, 0);

		// set up free list
		for(int i = 0; i < c_MaxBalls; i ++)
			freeList[i] = i;
		
		// meshScale is the distance from a ball's centre to each quad corner, so the half side of
		// the square is about 1.46 / √2 ≈ 1.03 radii.
		meshScale = GameState.Instance.GetBallRadius() * 1.46f;
		
	}
	
	public Rect[] uvList;
	
	/// <summary>
	/// Creates the shared mesh once and assigns it to the MeshFilter, which must exist on this
	/// object. Only OnLevelWasLoaded calls this, and Update draws nothing until it has run. The
	/// initial bounds are replaced by RecalculateBounds every frame.
	/// </summary>
	void SetupMesh()
	{
		if(mesh)
			return;
		
		mesh = new Mesh();
			
		MeshFilter meshFilter = GetComponent(typeof(MeshFilter)) as MeshFilter;
		meshFilter.mesh = mesh;
		
		Vector3 v = new Vector3(55.0f, 32.0f, 1.0f);
		Bounds b = new Bounds(Vector3.zero, v);
		
		mesh.bounds = b;
	}
	
	/// <summary>
	/// Returns every slot to Free, clears the counters and the collision list, reshuffles the
	/// type-to-slot mapping and resets the score.
	/// </summary>
	void OnLevelWasLoaded(int level){
		SetupMesh();
		
		// remove all balls that are still active
		
		for(int i = 0; i < c_MaxBalls; i ++)
		{
			// HideBall runs before the state is reset, so objects that were in use are renamed as
			// hidden active balls.
			HideBall(i);
			balls[i].state = 	BallState.Free;
			balls[i].rotation = 0;
		}
		
		for( int ballTypeIndexer = 0; ballTypeIndexer < c_MaxBallTypes; ballTypeIndexer++ )
		{
			ballSorter[ballTypeIndexer] = 0;
			ballCounter[ballTypeIndexer] = 0;
		}
		
		for( int collisionListIndexer = 0; collisionListIndexer < c_MaxCollisionListSize; collisionListIndexer++ )
		{
			collisionList[collisionListIndexer] = 0;
		}
		
		int[] mapperTemp = new int[c_MaxBallTypes];
		for( int ballMapCount = 0; ballMapCount < c_MaxBallTypes; ballMapCount++ )
		{
			mapperTemp[ballMapCount] = ballMapCount;
		}
		
		// Each pass draws random indices in 0..14 until it hits an entry of mapperTemp not yet
		// marked -1, takes it and marks it. Together the passes produce a random permutation, and
		// failsafe caps the retries at 1000 draws.
		for( int ballMapCount = 0; ballMapCount < c_MaxBallTypes; ballMapCount++ )
		{
			int randomBallTypeIndex = 0;
			int failsafe = 0;
			do
			{
				randomBallTypeIndex = Random.Range(0, c_MaxBallTypes);
				failsafe++;
			}while(mapperTemp[randomBallTypeIndex] == -1 && failsafe < 1000);
			ballMapper[ballMapCount] = mapperTemp[randomBallTypeIndex];
			mapperTemp[randomBallTypeIndex] = -1;
		}
			
		usedSize = 0;	
		dirtyUsedList = true;
		GameState.Instance.ResetScore();
		
		// Screens narrower than 512 pixels switch to the low-resolution material.
		if(Screen.width < 512)
			this.renderer.material = LowResMaterial;
		
		lastBallDrop = 0.0f;
	}
	
	void Start()
	{
		// In the editor only, pooled ball objects are parented under this holder, which also
		// survives level loads.
		if (Application.isEditor && !editorBallParent){
			editorBallParent = new GameObject();
			if (editorBallParent){
				editorBallParent.name = "Ball Parent Object";
				DontDestroyOnLoad(editorBallParent);
			}
		}
	}
	
	/// <summary>
	/// Parks a pooled object. Slots with no object yet are skipped. Layer 9 keeps the object out of
	/// the laser raycast, which only hits layer 0, and x = index * 5 puts each parked object 5
	/// units from its neighbours.
	/// </summary>
	void HideBall(int nIndex)
	{
		if (!balls[nIndex].obj)
		{
			return;
		}
		
		balls[nIndex].obj.layer = 9;
		balls[nIndex].obj.rigidbody.useGravity = false;
		balls[nIndex].obj.rigidbody.velocity = Vector3.zero;
		balls[nIndex].obj.transform.position = new Vector3(nIndex * 5.0f, 75.0f, 100.0f);
		if (balls[nIndex].state != BallState.Free)
		{
			balls[nIndex].obj.name = "Hidden (active ) Ball " + nIndex;
		}
		else
		{
			balls[nIndex].obj.name = "Hidden Ball " + nIndex;
		}
		balls[nIndex].obj.active = false;
	}
	
	/// <summary>
	/// The slot must already have an object. The position is set before reactivation, and layer 0
	/// makes the object visible to the laser raycast again.
	/// </summary>
	void ShowBall(int nIndex, Vector3 vPos)
	{
		balls[nIndex].obj.rigidbody.useGravity = true;
		balls[nIndex].obj.transform.position = vPos;
		balls[nIndex].obj.active = true;
		balls[nIndex].obj.layer = 0;
	}
	
	/// <summary>
	/// Creates a pooled object that survives level loads. It tells the object's BallUpdater its
	/// slot index, which FreeBall and FreeBallFade later read back to find the slot. Returns false
	/// if instantiation fails.
	/// </summary>
	bool InstantiateNewBall(int nIndex, Vector3 vPos)
	{
		GameObject pNewBall = GameObject.Instantiate(ballObject, vPos, Quaternion.identity) as GameObject;
		if (!pNewBall)
		{
			return false;
		}
		
		DontDestroyOnLoad(pNewBall);
		
		if (Application.isEditor && editorBallParent){
			pNewBall.transform.parent = editorBallParent.transform;
		}
		
		BallUpdater pUpdater = pNewBall.GetComponent(typeof(BallUpdater)) as BallUpdater; 
		if (pUpdater)
		{
			pUpdater.SetBallIndex(nIndex);
		}
		
		balls[nIndex].obj = pNewBall;
		
		return true;
	}
	
	/** lets us pass what sections of the level need to be redrawn in the background. */
	public void SetDirtyRectTracker(DirtyRect rect)
	{
		dirtyRect = rect;
	}
	
	public bool IsBallTypeValid(int ballType)
	{
		// The upper bound comes from GameState, not from c_MaxBallTypes.
		return ballType >= 0 && ballType < GameState.Instance.GetNumBallTypes();
	}
	
	/// <summary>
	/// Claims the lowest free slot, reuses that slot's pooled object or instantiates one, names and
	/// types it, and shows it at vPos. Returns null if there is no prefab or instantiation fails.
	/// </summary>
	public GameObject AllocateBall(int ballType, Vector3 vPos)
	{
		// check that we actually have a prefab
		
		if (!ballObject)
		{
			return null;
		}
		
		int nIndex = AllocateBall(ballType);
		
		balls[nIndex].pos = vPos;
		
		if (!balls[nIndex].obj)
		{
			if (!InstantiateNewBall(nIndex, vPos))
			{
				Debug.LogError("Failed to create a new ball");
				return null;
			}
		}
		
		BallUpdater pUpdater = balls[nIndex].obj.GetComponent(typeof(BallUpdater)) as BallUpdater;
		if (pUpdater)
		{
			balls[nIndex].obj.name = "Ball " + ballType + " ( " + nIndex + " )";
			pUpdater.SetBallType(ballType);
		}
		else
		{
			Debug.LogError("Ball was created without an updater component: " + balls[nIndex].obj.name);
		}
		
		ShowBall(nIndex, vPos);
		
		return balls[nIndex].obj;
	}
	
	/// <summary>
	/// Picks the top-left corner of a cell in a 4x4 grid of 0.25-wide cells, rows counted from the
	/// top, inset by subPixel. Example: case 6 gives (0.5 + 1/256, 1 - 0.25 - 1/256) = (0.50390625,
	/// 0.74609375). Values outside 0..14 leave uv unchanged. The argument is a mapped slot, not a
	/// raw type.
	/// </summary>
	void ResolveBallUV(int ballType, int index)
	{
		switch (ballType) 
		{
		case 0:	// green
			balls[index].uv = new Vector2 (subPixel, 1 - subPixel);
			break;
		case 1:	// blue
			balls[index].uv = new Vector2 (0.25f + subPixel, 1 - subPixel);
			break;
		case 2:	// red
			balls[index].uv = new Vector2 (0.5f + subPixel, 1 - subPixel);
			break;
		case 3:	// orange
			balls[index].uv = new Vector2 (0.75f + subPixel, 1 - subPixel);
			break;
		case 4:	// purple
			balls[index].uv = new Vector2 (subPixel, 1 - 0.25f - subPixel);
			break;
		case 5:	// yellow
			balls[index].uv = new Vector2 (0.25f + subPixel, 1 - 0.25f - subPixel);
			break;
		case 6:	// cyan
			balls[index].uv = new Vector2 (0.5f + subPixel, 1 - 0.25f - subPixel);
			break;
		case 7:	// pink
			balls[index].uv = new Vector2 (0.75f + subPixel, 1 - 0.25f - subPixel);
			break;
		case 8:	// grey
			balls[index].uv = new Vector2 (subPixel, 1 - 0.5f - subPixel);
			break;
		case 9:	// milk
			balls[index].uv = new Vector2 (0.25f + subPixel, 1 - 0.5f - subPixel);
			break;
		case 10:	// brown
			balls[index].uv = new Vector2 (0.5f + subPixel, 1 - 0.5f - subPixel);
			break;
		case 11:	// peach
			balls[index].uv = new Vector2 (0.75f + subPixel, 1 - 0.5f - subPixel);
			break;
		case 12:	// lime
			balls[index].uv = new Vector2 (subPixel, 1 - 0.75f - subPixel);
			break;
		case 13:	// pigment
			balls[index].uv = new Vector2 (0.25f + subPixel, 1 - 0.75f - subPixel);
			break;
		case 14:	// violet
			balls[index].uv = new Vector2 (0.5f + subPixel, 1 - 0.75f - subPixel);
			break;
		default: // unknown
			break;
		}
	}
	
	/// <summary>
	/// Linear scan, so the lowest free index always wins. Resets the per-ball fields and returns -1
	/// when all 500 slots are in use.
	/// </summary>
	int AllocateBall(int ballType)
	{
		// search for an open ball
		
		for (int i = 0; i < c_MaxBalls; i ++)
		{
			if (balls[i].state == BallState.Free)
			{
				balls[i].state = BallState.Active;
				balls[i].ballType = ballType;
				balls[i].rotation = 0;
				balls[i].alpha = 1.0f;
				balls[i].dir = Vector3.zero;
				ResolveBallUV(ballMapper[ballType], i);
				dirtyUsedList = true;
				return i;
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// Puts the slot into the Particle state. It stays in the used list and keeps being drawn while
	/// AddBall fades it out, and AddBall frees it once alpha reaches zero. The used list is rebuilt
	/// at once, so the counts drop immediately.
	/// </summary>
	public void FreeBallFade(GameObject obj, Vector3 dir)
	{
		
		if (!obj)
		{
			return;
		}
		
		BallUpdater pUpdater = obj.GetComponent(typeof(BallUpdater)) as BallUpdater; 
		if (!pUpdater)
		{
			Debug.LogError("FreeBallFade called with invalid object. " + obj.name);
			return;
		}
		
		balls[pUpdater.GetBallIndex()].state = BallState.Particle;
		balls[pUpdater.GetBallIndex()].dir = dir;
		balls[pUpdater.GetBallIndex()].obj.layer = 9;
		
		HideBall(pUpdater.GetBallIndex());
		
		UpdateUsedList();
	}
	
	/// <summary>
	/// Hides the object even if its slot was already free.
	/// </summary>
	public void FreeBall(GameObject obj)
	{
		if (!obj)
		{
			return;
		}
		
		BallUpdater pUpdater = obj.GetComponent(typeof(BallUpdater)) as BallUpdater; 
		if (!pUpdater)
		{
			Debug.LogError("FreeBall called with invalid object. " + obj.name);
			return;
		}
		
		FreeBall(pUpdater.GetBallIndex());
		HideBall(pUpdater.GetBallIndex());
	}
	
	/// <summary>
	/// Marks the slot free without hiding its object. The slot must still hold an object, since its
	/// layer is changed.
	/// </summary>
	void FreeBall(int ball)
	{
		if (balls[ball].state == BallState.Free)
		{
			return;
		}
		
		balls[ball].obj.layer = 9;
		balls[ball].state = BallState.Free;
		balls[ball].rotation = 0;
		
		dirtyUsedList = true;
	}
	
	/// <summary>
	/// pos is stored relative to the emitter. For active balls, the next Update overwrites it from
	/// the object's transform. A constant is added to the physics rotation before AddBall uses it
	/// as the first corner angle.
	/// </summary>
	public void UpdateBall(GameObject obj, int ballIndex, Vector3 vPos, float rotation)
	{
		// prep for next frame
		if (lastFrame != currentFrame)
		{
			lastFrame = currentFrame;
		}


		vPos -= vEmitterPos;

		// update the ball
		balls[ballIndex].obj = obj;
		balls[ballIndex].pos = vPos;
		balls[ballIndex].rotation = rotation + 2.35619448f;
		
	}
	
	public int numActiveBalls = 0;
	
	/// <summary>
	/// Walks all slots in ascending order. Active and Particle slots both go into usedList, but
	/// only Active ones add to numActiveBalls and ballCounter.
	/// </summary>
	public void UpdateUsedList()
	{
		usedSize = 0;
		
		dirtyUsedList = false;
		
		// rebuild the used list
		
		
		for( int ballCounterIndexer = 0; ballCounterIndexer < c_MaxBallTypes; ballCounterIndexer++ )
		{
			ballCounter[ballCounterIndexer] = 0;
		}
		
		numActiveBalls = 0;
		for(int i = 0; i < c_MaxBalls; i++)
		{
			if (balls[i].state != BallState.Free){
				if (balls[i].state == BallState.Active){
					numActiveBalls++;
					ballCounter[balls[i].ballType]++;
				}
				
				usedList[usedSize] = i;
				usedSize ++;
			}
		}
		
	}
	
	/// <summary>
	/// Debug check that only logs an error when the used-list membership of nIndex disagrees with
	/// the expected state.
	/// </summary>
	public void ValidateUsedList(int nIndex, bool state)
	{
		
		if (dirtyUsedList)
		{
			UpdateUsedList();
		}
		
		for (int i = 0; i < usedSize; i++)
		{
			if (usedList[i] == nIndex)
			{
				if (!state)
				{
					Debug.LogError("Ball " + nIndex + " wasn't supposed to be in the used list. ");
				}
				return;
			}
		}
		
		if (state)
		{
			Debug.LogError("Ball" + nIndex + " wasn't found in used list. ");
		}
	}
	
	
	/// <summary>
	/// Position is read as an x coordinate sweeping across the field.
	/// </summary>
	Timers.LerpFloat highlightEffect = new Timers.LerpFloat(-24f, 24f, 2f);
	public void AddMarbleHighlight()
	{
		highlightEffect.StartTimer();
		
		AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.MarbleHighlight, 1.0f);
	}
	
	float lastHighlightValue = 0.0f;
	/// <summary>
	/// Each frame, spawns a bubble on every used ball whose x lies between the sweep's previous and
	/// current positions, so a ball gets one bubble as the sweep passes it. lastHighlightValue
	/// resets to 0 whenever the timer is not running.
	/// </summary>
	void AnimateMarbleHighlight()
	{
		if(!highlightEffect.IsTimerRunning)
		{
			lastHighlightValue = 0.0f;
			return;
		}
		
		for (int i = 0; i < usedSize; i++)
		{
			Vector3 vLocation = balls[usedList[i]].obj.transform.position;
			if(vLocation.x > lastHighlightValue && vLocation.x < highlightEffect.Position )
			{
				// Spawn a looky bubble
				EffectRenderer.Instance.AddParticle(vLocation, Vector3.zero, meshScale, EffectRenderer.ParticleType.Bubble);
			}
		}
		
		lastHighlightValue = highlightEffect.Position;
	}
	
	/// <summary>
	/// Update calls this after drawing, so a queued group is still drawn solid in that frame. Each
	/// member then explodes and becomes a fading particle drifting down at 10 units per second.
	/// </summary>
	public void DestroyCollisionList()
	{
		for (int i = 0; i < collisionListSize; i ++)
		{
			if (balls[collisionList[i]].obj)
			{
				EffectRenderer.Instance.BeginExplosion(balls[collisionList[i]].obj.transform.position, 20);
				FreeBallFade(balls[collisionList[i]].obj, Vector3.down * 10.0f);
			}
		}
		collisionListSize = 0;
	}

	/// <summary>
	/// Copies transform positions into every active descriptor, then flood-fills from ball. If
	/// fewer than 3 balls were found, collisionListSize is restored, which discards this test's
	/// additions but keeps entries queued earlier. The ray set drawn by TestCollision is closed
	/// either way.
	/// </summary>
	public int BeginCollisionTest(int ball)
	{
		int nQuickCheck = collisionListSize;
		
		for(int i = 0; i < c_MaxBalls; i ++)
		{
			if(balls[i].state != BallState.Active)
				continue;
			balls[i].pos = balls[i].obj.transform.position;
		}
		
		int numCollisions = TestCollision(ball);
		if(numCollisions < 3)
			collisionListSize = nQuickCheck;
		
		EffectRenderer.Instance.EndRaySet();
		return numCollisions;
	}
	
	/// <summary>
	/// Recursive flood fill over active balls of the same type. The result equals the number of
	/// indices appended during the call tree, and that includes the starting ball once a
	/// neighbour's recursion reaches back to it. Example chain where S touches A and A touches B: S
	/// appends A, A appends S and then B, so the result is 3. A ball with no neighbour returns 0.
	/// </summary>
	public int TestCollision(int ball)
	{
		int nFound = 0;
		
		if (ball < 0 || ball >= c_MaxBalls)
		{
			Debug.LogError("TestCollision was passed an invalid index." + ball);
			return 0;
		}
		
		if (balls[ball].state != BallState.Active)
		{
			return 0;
		}
		
		if (dirtyUsedList)
		{
			UpdateUsedList();
		}
		
		for (int i = 0; i < usedSize; i++)
		{
			int nIndex = usedList[i];
			if (nIndex < 0 || nIndex >= c_MaxBalls)
			{
				Debug.LogError("The Used List contains an invalid entry: " + nIndex);
				continue;
			}
			
			if (balls[nIndex].state != BallState.Active)
			{
				continue;
			}
			
			if (balls[nIndex].ballType != balls[ball].ballType)
			{
				continue;
			}
			
			if (nIndex == ball)
			{
				continue;
			}
			
			bool bFound = false;
			for (int j = 0; j < collisionListSize; j++)
			{
				if (collisionList[j] == nIndex)
				{
					bFound = true;
					break;
				}
			}
			
			if (bFound)
			{
				continue;
			}
			
			// The quick reject only checks the x axis, against twice the touch distance.
			if (balls[nIndex].pos.x < balls[ball].pos.x && balls[ball].pos.x - balls[nIndex].pos.x > quickRejectDistance)
			{
				continue;
			}
			
			if (balls[nIndex].pos.x > balls[ball].pos.x && balls[nIndex].pos.x - balls[ball].pos.x > quickRejectDistance)
			{
				continue;
			}
			
			// if the sqr pythagorean theorem is less than the sqr of the two ball diameters then we have a collision
			if ((balls[nIndex].pos - balls[ball].pos).sqrMagnitude < touchDistanceSqr)
			{
				// draw some rays
				EffectRenderer.Instance.AddRay(balls[nIndex].pos, balls[ball].pos);
				
				collisionList[collisionListSize] = nIndex;
				collisionListSize ++;
				nFound += TestCollision(nIndex);
				++nFound;
			}
			
		}
		
		return nFound;
	}
	
	public void SetNextBallIndex(int index)
	{
		nextBallIndex = index;
	}
	
	/// <summary>
	/// Appends one quad at an explicit position with no highlight and no dirty rect. Here ball is
	/// used directly as a type index into ballMapper. The corners sit at 90° steps from rotation,
	/// and indices (1,0,2) and (0,3,2) split the quad into two triangles.
	/// </summary>
	public void AddBall(int ball, Vector3 pos, float rotation, float alpha)
	{
		// now let's create some quads, going clockwise
		
		vertices[vertexCount].x = pos.x + meshScale * Mathf.Cos(rotation);
		vertices[vertexCount].y = pos.y + meshScale * Mathf.Sin(rotation);
		vertices[vertexCount].z = pos.z;

		vertices[vertexCount+1].x = pos.x + meshScale * Mathf.Cos(rotation + Mathf.PI * 0.5f);
		vertices[vertexCount+1].y = pos.y + meshScale * Mathf.Sin(rotation + Mathf.PI * 0.5f);
		vertices[vertexCount+1].z = pos.z;

		vertices[vertexCount+2].x = pos.x + meshScale * Mathf.Cos(rotation + Mathf.PI);
		vertices[vertexCount+2].y = pos.y + meshScale * Mathf.Sin(rotation + Mathf.PI);
		vertices[vertexCount+2].z = pos.z;

		vertices[vertexCount+3].x = pos.x + meshScale * Mathf.Cos(rotation + Mathf.PI * 1.5f);
		vertices[vertexCount+3].y = pos.y + meshScale * Mathf.Sin(rotation + Mathf.PI * 1.5f);
		vertices[vertexCount+3].z = pos.z;
		
		int index = ballMapper[ball];

		uv[vertexCount].x = uvList[index].x;
		uv[vertexCount].y = uvList[index].y;
		uv[vertexCount+1].x = uvList[index].x + uvList[index].width;
		uv[vertexCount+1].y = uvList[index].y;
		uv[vertexCount+3].x = uvList[index].x;
		uv[vertexCount+3].y = uvList[index].y + uvList[index].height;
		uv[vertexCount+2].x = uvList[index].x + uvList[index].width;
		uv[vertexCount+2].y = uvList[index].y + uvList[index].height;
		
		Color c = new Color(1.0f, 1.0f, 1.0f, alpha);
		colors[vertexCount] = c;
		colors[vertexCount+1] = c;
		colors[vertexCount+2] = c;
		colors[vertexCount+3] = c;
		
		triangles[triCount] = vertexCount + 1;
		triangles[triCount+1] = vertexCount;
		triangles[triCount+2] = vertexCount + 2;
		triangles[triCount+3] = vertexCount;
		triangles[triCount+4] = vertexCount + 3;
		triangles[triCount+5] = vertexCount + 2;

		vertexCount += 4;
		triCount += 6;
	}
	
	/// <summary>
	/// Uses a fixed corner angle so the highlight does not turn with the ball. It sits at z = 0.3
	/// while ball quads sit at 0, and its UVs point at a fixed region of the texture.
	/// </summary>
	void AddHighlight(int ball, float alpha)
	{
		float rotation = Mathf.PI * 1.25f;
		vertices[vertexCount].x = balls[ball].pos.x + meshScale * Mathf.Cos(rotation);
		vertices[vertexCount].y = balls[ball].pos.y + meshScale * Mathf.Sin(rotation);
		vertices[vertexCount].z = 0.3f;

		vertices[vertexCount+1].x = balls[ball].pos.x + meshScale * Mathf.Cos(rotation + Mathf.PI * 0.5f);
		vertices[vertexCount+1].y = balls[ball].pos.y + meshScale * Mathf.Sin(rotation + Mathf.PI * 0.5f);
		vertices[vertexCount+1].z = 0.3f;

		vertices[vertexCount+2].x = balls[ball].pos.x + meshScale * Mathf.Cos(rotation + Mathf.PI);
		vertices[vertexCount+2].y = balls[ball].pos.y + meshScale * Mathf.Sin(rotation + Mathf.PI);
		vertices[vertexCount+2].z = 0.3f;

		vertices[vertexCount+3].x = balls[ball].pos.x + meshScale * Mathf.Cos(rotation + Mathf.PI * 1.5f);
		vertices[vertexCount+3].y = balls[ball].pos.y + meshScale * Mathf.Sin(rotation + Mathf.PI * 1.5f);
		vertices[vertexCount+3].z = 0.3f;
		
		uv[vertexCount].x = 0.767f;
		uv[vertexCount].y = 0.004f;
		uv[vertexCount+1].x = 0.895f;
		uv[vertexCount+1].y = 0.004f;
		uv[vertexCount+3].x = 0.75f;
		uv[vertexCount+3].y = 0.125f;
		uv[vertexCount+2].x = 0.892f;
		uv[vertexCount+2].y = 0.125f;
		
		Color c = Color.white;
		c.a = alpha;
		colors[vertexCount] = c;
		colors[vertexCount+1] = c;
		colors[vertexCount+2] = c;
		colors[vertexCount+3] = c;
		
		triangles[triCount] = vertexCount + 1;
		triangles[triCount+1] = vertexCount;
		triangles[triCount+2] = vertexCount + 2;
		triangles[triCount+3] = vertexCount;
		triangles[triCount+4] = vertexCount + 3;
		triangles[triCount+5] = vertexCount + 2;

		vertexCount += 4;
		triCount += 6;
	}
	
	/// <summary>
	/// Update calls this twice per ball: first with particles false to draw solid balls, then with
	/// true to draw fading ones, so particles end up after all solid balls in the buffers.
	/// </summary>
	private void AddBall(int ball, bool particles)
	{	
		if(balls[ball].state == BallState.Particle) 
		{
			if (!particles)
			{
				return;
			}

			// Alpha falls by 1 per second, so a particle starting at 1 lasts one second. It also
			// spins by π/2 per second.
			balls[ball].alpha -= Time.deltaTime * 1.0f;
			balls[ball].pos += (balls[ball].dir * Time.deltaTime);
			balls[ball].rotation += Mathf.PI * Time.deltaTime * 0.5f;

			// The slot is freed here but still drawn this frame, at alpha 0.
			if(balls[ball].alpha <= 0.0f)
			{
				balls[ball].alpha = 0.0f;
				FreeBall(balls[ball].obj);
			}
		}
		else
		{
			if (particles)
			{
				return;
			}
			balls[ball].pos = balls[ball].obj.transform.position;
		}
		
		// now let's create some quads, going clockwise
		
		vertices[vertexCount].x = balls[ball].pos.x + meshScale * Mathf.Cos(balls[ball].rotation);
		vertices[vertexCount].y = balls[ball].pos.y + meshScale * Mathf.Sin(balls[ball].rotation);
		vertices[vertexCount].z = 0.0f;

		vertices[vertexCount+1].x = balls[ball].pos.x + meshScale * Mathf.Cos(balls[ball].rotation + Mathf.PI * 0.5f);
		vertices[vertexCount+1].y = balls[ball].pos.y + meshScale * Mathf.Sin(balls[ball].rotation + Mathf.PI * 0.5f);
		vertices[vertexCount+1].z = 0.0f;

		vertices[vertexCount+2].x = balls[ball].pos.x + meshScale * Mathf.Cos(balls[ball].rotation + Mathf.PI);
		vertices[vertexCount+2].y = balls[ball].pos.y + meshScale * Mathf.Sin(balls[ball].rotation + Mathf.PI);
		vertices[vertexCount+2].z = 0.0f;

		vertices[vertexCount+3].x = balls[ball].pos.x + meshScale * Mathf.Cos(balls[ball].rotation + Mathf.PI * 1.5f);
		vertices[vertexCount+3].y = balls[ball].pos.y + meshScale * Mathf.Sin(balls[ball].rotation + Mathf.PI * 1.5f);
		vertices[vertexCount+3].z = 0.0f;
		
		int index = ballMapper[balls[ball].ballType];
		uv[vertexCount].x = uvList[index].x;
		uv[vertexCount].y = uvList[index].y;
		uv[vertexCount+1].x = uvList[index].x + uvList[index].width;
		uv[vertexCount+1].y = uvList[index].y;
		uv[vertexCount+3].x = uvList[index].x;
		uv[vertexCount+3].y = uvList[index].y + uvList[index].height;
		uv[vertexCount+2].x = uvList[index].x + uvList[index].width;
		uv[vertexCount+2].y = uvList[index].y + uvList[index].height;
		
		Color c = Color.white;
		c.a = balls[ball].alpha;
		colors[vertexCount] = c;
		colors[vertexCount+1] = c;
		colors[vertexCount+2] = c;
		colors[vertexCount+3] = c;
		
		triangles[triCount] = vertexCount + 1;
		triangles[triCount+1] = vertexCount;
		triangles[triCount+2] = vertexCount + 2;
		triangles[triCount+3] = vertexCount;
		triangles[triCount+4] = vertexCount + 3;
		triangles[triCount+5] = vertexCount + 2;

		vertexCount += 4;
		triCount += 6;
		
		// now add hilight quad
		AddHighlight(ball, balls[ball].alpha);
		
		/* highlight is quad where the u axis is anchored to the horizontal vector for the ball radius*/
		
		float radius = meshScale * 1.5f;
		// The reported area starts 1.5 * meshScale left of and below the centre, and is 2.2 times
		// that value wide and 2 times that value tall.
		if (dirtyRect)
		{
			dirtyRect.AddDirtyRect(balls[ball].pos.x - radius, balls[ball].pos.y - radius, radius * 2.2f, radius * 2.0f);		
		}
	}
	
	/// <summary>
	/// Returns a ball type, not a slot. It first tries 30 random types that still have active
	/// balls, skipping the last type returned. If that fails, it sorts types by count and picks
	/// randomly among the most numerous.
	/// </summary>
	public int GetBallToDrop()
	{
		if (dirtyUsedList)
		{
			UpdateUsedList();
		}

		// the first section is to drop a random set of balls, the second is to drop balls that are lowest in count
		
		// first we'll test random balls for like 30 iteractions
		for (int i = 0; i < 30 ; i++)
		{
			int nBall = Random.Range(0, c_MaxBallTypes);
			if (ballCounter[nBall] == 0)
			{
				continue;
			}
			
			if (nBall == lastDroppedBall)
			{
				continue;
			}

			lastDroppedBall = nBall;			
			return nBall;
		}
		
		// if that fails, then we can't get just a random ball, so we need to do some sorting
		for( int sortIndexer = 0; sortIndexer < c_MaxBallTypes; sortIndexer++ )
		{
			ballSorter[sortIndexer] = sortIndexer;
		}
		
		// sort by counts highest
		for (int i = 0; i < (c_MaxBallTypes - 1); i++)
		{
			for (int j = i + 1; j < c_MaxBallTypes; j++)
			{
				if (ballCounter[ballSorter[i]] < ballCounter[ballSorter[j]])
				{
					int nTmp = ballSorter[i];
					ballSorter[i] = ballSorter[j];
					ballSorter[j] = nTmp;
				}
			}
		}
		
		int maxBallType = 0;
		
		// find the last sorted index of a ball type that still has balls in play
		for (int i = 0; i < c_MaxBallTypes; i ++)
		{
			if (ballCounter[ballSorter[i]] > 0)
			{
				maxBallType = i;
			}
		}
		
		// limit the minimum
		int nRange = (int)(maxBallType * 0.8f);
		if (nRange < 4)
		{
			nRange = maxBallType;
		}
		
		// get a random ball within that range
		// again, let's test random balls for like 20 iteractions
		for (int i = 0; i < 20 ; i++)
		{
			int sorted = Random.Range(0, nRange);
			int nBall = ballSorter[sorted];
			if (nBall == lastDroppedBall)
			{
				continue;
			}
			
			lastDroppedBall = nBall;			
			return nBall;
		}
		
		// settle for any ball
		for (int i = 0; i < c_MaxBallTypes; i ++)
		{
			if (ballCounter[i] > 0)
			{
				lastDroppedBall = c_NoBallChosen;
				return i;
			}
		}
		
		Debug.LogError("Error: Out of balls.");
		return 0;
	}
	
	/// <summary>
	/// Counts only Active balls, not fading particles.
	/// </summary>
	public int GetNumBallsOfType(int ballType)
	{
		if (dirtyUsedList)
		{
			UpdateUsedList();
		}
		
		return ballCounter[ballType];
	}
	
	public int GetNumActiveBalls(){
		if (dirtyUsedList){
			UpdateUsedList();
		}
		
		return numActiveBalls;
	}
	 
	public void SetLaserPointer(bool state, int ballIndex)
	{
		laserPointer = state;
		laserIndex = ballIndex;
	}
	
	/// <summary>
	/// Draws a thin vertical beam below the ball at laserIndex, down to whatever the downward
	/// raycast hits. It only runs when both the local flag and the GameState option are on.
	/// </summary>
	void BuildLaser()
	{
		if (!laserPointer)
		{
			return;
		}
		
		if (!GameState.Instance.IsUsingLaserPointer())
		{
			return;
		}
		
		// down cast for first balls
		
		Vector3 start = balls[laserIndex].pos;
		
		RaycastHit info;
		
		// The mask 1 << 0 hits only layer 0, so hidden and fading balls on layer 9 are ignored.
		if (!Physics.Raycast(start, Vector3.down, out info, Mathf.Infinity, 1 << 0))
		{
			Debug.LogError("Laser cast from " + start + " didn't hit anything. How is that possible? ");
			return;
		}
		
		// The start and the length are both shortened by 1.5 radii, so the beam begins below the
		// ball while its far end stays at the hit point.
		start.y -= GameState.Instance.GetBallRadius() * 1.5f;
		
		info.distance -= GameState.Instance.GetBallRadius() * 1.5f;
		
		// The beam is 2 * laserSize wide and sits at z = -5. Vertices 0 and 1 form the top edge
		// and 2 and 3 the bottom, which is why its index order differs from the ball quads.
		vertices[vertexCount].x = start.x - laserSize;
		vertices[vertexCount].y = start.y;
		vertices[vertexCount].z = -5f;

		vertices[vertexCount+1].x = start.x + laserSize;
		vertices[vertexCount+1].y = start.y;
		vertices[vertexCount+1].z = -5f;

		vertices[vertexCount+2].x = start.x - laserSize;
		vertices[vertexCount+2].y = start.y - info.distance;
		vertices[vertexCount+2].z = -5f;

		vertices[vertexCount+3].x = start.x + laserSize;
		vertices[vertexCount+3].y = start.y - info.distance;
		vertices[vertexCount+3].z = -5f;
		
		// this is hard coded to a pixel in a GreyH0
		uv[vertexCount].x = 0.99f;
		uv[vertexCount].y = 0.0f;
		uv[vertexCount+1].x = 0.99f;
		uv[vertexCount+1].y = 0.0f;
		uv[vertexCount+3].x = 0.99f;
		uv[vertexCount+3].y = 0.01f;
		uv[vertexCount+2].x = 0.99f;
		uv[vertexCount+2].y = 0.01f;
		
		colors[vertexCount] = Color.white;
		colors[vertexCount+1] = Color.white;
		colors[vertexCount+2] = Color.white;
		colors[vertexCount+3] = Color.white;
		
		triangles[triCount] = vertexCount;
		triangles[triCount+1] = vertexCount + 1;
		triangles[triCount+2] = vertexCount + 2;
		triangles[triCount+3] = vertexCount + 1;
		triangles[triCount+4] = vertexCount + 3;
		triangles[triCount+5] = vertexCount + 2;

		vertexCount += 4;
		triCount += 6;
		// add laser ray from ball index to other ball(s)
		float halfWidth = laserSize;
		// The dirty area uses at least 0.25 on the left, with a fixed width of 1 and height of 25
		// measured up from the beam's bottom.
		if (halfWidth < 0.25f)
		{
			halfWidth = 0.25f;
		}
		
		if (dirtyRect)
		{
			dirtyRect.AddDirtyRect(start.x - halfWidth, start.y - info.distance, 1.0f, 25.0f);
		}
	}
	
	/// <summary>
	/// The first 100 frames each instantiate and hide one pooled ball and return early, so nothing
	/// is drawn until preallocation finishes.
	/// </summary>
	void Update()
	{
		if (createdBalls < c_PreallocBalls)
		{
			InstantiateNewBall(createdBalls, Vector3.zero);
			HideBall(createdBalls);

			createdBalls++;
			return;
		}
		
		if(!mesh)
			return;
		
		AnimateMarbleHighlight();
		
		if (dirtyUsedList){
			UpdateUsedList();
		}
		vertexCount = 0;
		triCount = 0;
		
		bool dropBallsAllowed = false;

		// Automatic drops only happen in Freestyle and Timed modes.
		dropBallsAllowed = ( GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Freestyle
			|| GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Timed );

		
		// dispense an emitter ball when needed
		if(numActiveBalls < 20 && numActiveBalls >= 0 && Time.timeSinceLevelLoad - lastBallDrop > 1.0f && dropBallsAllowed )
		{
			BallEmitter[] allEmitters = (BallEmitter[])FindSceneObjectsOfType(typeof(BallEmitter));
			foreach(BallEmitter emmitter in allEmitters)
			{
				emmitter.DropSomeBalls(emmitter.GetNumBalls()/2);
			}
			lastBallDrop = Time.timeSinceLevelLoad;
		}
		
		// nextBallIndex is held back and drawn after the other solid balls.
		bool nexBallFound = false;
		for(int i = 0; i < usedSize; i++)
		{
			if(usedList[i] != nextBallIndex)
			{
				AddBall(usedList[i], false);
			}
			else
			{
				nexBallFound = true;
			}
		}
		
		if(nexBallFound)
		{
			AddBall(nextBallIndex, false);
		}

		// The particle pass skips nextBallIndex.
		for(int i = 0; i < usedSize; i++)
		{
			if(usedList[i] != nextBallIndex)
			{
				AddBall(usedList[i], true);
			}
		}
		
		BuildLaser();
		
		// Unused vertices are parked at one point, which collapses any leftover indices from
		// earlier, busier frames into zero-area triangles, since the index array is never cleared.
		while(vertexCount < 2000)
		{
			vertices[vertexCount].x = -100.0f;
			vertices[vertexCount].y = -100.0f;
			vertices[vertexCount].z = 0.0f;
			vertexCount++;
		}
		
		DestroyCollisionList();
		
		currentFrame ++;
		
		// All buffers are uploaded whole every frame, with bounds recomputed from the vertices,
		// including the parked ones.
		mesh.vertices = vertices;
		mesh.normals = normals;
		mesh.triangles = triangles;
		mesh.uv = uv;
		mesh.colors = colors;
		mesh.RecalculateBounds();
		
		//Swap ball textures when changing marble theme
		if(currentMarbleTexture != GameState.Instance.GetThemeMarbleTexture(GameState.Instance.GetMarbleTheme()) )
		{
			currentMarbleTexture = GameState.Instance.GetThemeMarbleTexture(GameState.Instance.GetMarbleTheme());
			this.renderer.material.mainTexture = currentMarbleTexture;
		}
	}	
}
