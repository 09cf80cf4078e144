using UnityEngine;

/** The game loop of a jar. The marble to drop hangs above the jar on the drop line (this object's position,
	width wide); the player drags it along the line and it falls when let go. The marble after it is shown
	beside the line when the "next marble" option is on. The game ends by play mode: Timed and Race when the
	time is up, Elimination and Race when the jar is empty, Freestyle never; then the results are shown. */
public class DropController : MonoBehaviour
{
	public float width = 10.0f;									// the drop line, centred on this object
	public Vector3 nextBallOffset = new Vector3(0.0f, 3.0f, 0.0f);	// where the next marble is shown, from this object
	public float countDownTime = 10.0f;							// seconds left when the count down sound starts
	public float dropSpeed = 20.0f;								// a released marble's starting fall speed at the fastest drop speed option
	public GameObject inGameMenuPrefab;
	public GameObject resultsPrefab;
	
	static DropController s_controller = null;
	static bool s_creatingStandBy = false;
	
	private bool standBy = false;		// made for a scene without a jar game: no game runs
	private bool gameRunning = false;	// a game that ends and keeps statistics (not Freestyle) is on
	private bool gameOver = false;
	private bool jarFilled = false;
	private bool dragging = false;
	
	private GameObject currentBall;		// hanging on the drop line
	private GameObject nextBall;		// shown beside it
	private float dropX;
	
	private GameObject inGameMenu;
	
	public static DropController Instance{
		get{
			if(s_controller){
				return s_controller;
			}
			
			s_controller = FindObjectOfType(typeof(DropController)) as DropController;
			if(!s_controller){
				GameObject go = new GameObject("Drop Controller");
				s_creatingStandBy = true;
				s_controller = go.AddComponent(typeof(DropController)) as DropController;
				s_creatingStandBy = false;
			}
			
			return s_controller;
		}
	}
	
	public bool IsGameRunning
	{
		get
		{
			return gameRunning;
		}
	}
	
	void Awake()
	{
		standBy = s_creatingStandBy;
		if(standBy)
		{
			return;
		}
		
		// a race lasts as long as this jar needs (set before the clocks on screen read it)
		if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
		{
			GameState.Instance.SetGameTime(Utils.GetRaceGameTime(Application.loadedLevelName.ToLower()));
		}
	}
	
	void Start()
	{
		if(standBy)
		{
			return;
		}
		
		// the first marbles poured into the jar ring the glass (the audio manager starts with the first scene)
		if(AudioManager.Instance)
		{
			AudioManager.Instance.BeginNewGame();
		}
		
		dropX = transform.position.x;
		gameRunning = GameState.Instance.GetPlayMode() != GameState.GamePlayMode.Freestyle;
	}
	
	void Update()
	{
		if(standBy || gameOver || Time.timeScale == 0.0f)
		{
			return;
		}
		
		BallRenderer balls = BallRenderer.Instance;
		
		if(currentBall && !currentBall.active)
		{
			currentBall = null;		// matched while it hung there
		}
		if(nextBall && !nextBall.active)
		{
			nextBall = null;
		}
		
		int jarBalls = balls.GetNumActiveBalls();
		if(currentBall)
		{
			jarBalls--;
		}
		if(nextBall)
		{
			jarBalls--;
		}
		
		// wait for the emitters to fill the jar
		if(!jarFilled)
		{
			if(jarBalls <= 0)
			{
				return;
			}
			jarFilled = true;
			balls.AddMarbleHighlight();
		}
		
		if(gameRunning && IsGameFinished(jarBalls))
		{
			EndGame();
			return;
		}
		
		if(gameRunning)
		{
			UpdateCountDown();
		}
		
		UpdateInput();
		UpdateWaitingBalls(balls);
	}
	
	bool IsGameFinished(int jarBalls)
	{
		if(GameState.Instance.TerminateGameEarly())
		{
			return true;
		}
		
		GameState.GamePlayMode mode = GameState.Instance.GetPlayMode();
		
		if(mode == GameState.GamePlayMode.Timed || mode == GameState.GamePlayMode.Race)
		{
			if(GameState.Instance.GetCurrentGameTime() >= GameState.Instance.GetGameTime())
			{
				return true;
			}
		}
		
		if(mode == GameState.GamePlayMode.Elimination || mode == GameState.GamePlayMode.Race)
		{
			if(jarBalls <= 0)
			{
				return true;
			}
		}
		
		return false;
	}
	
	void UpdateCountDown()
	{
		GameState.GamePlayMode mode = GameState.Instance.GetPlayMode();
		if(mode != GameState.GamePlayMode.Timed && mode != GameState.GamePlayMode.Race)
		{
			return;
		}
		
		// the sound plays once; a pause stops it and it starts again after
		if(GameState.Instance.GetGameTime() - GameState.Instance.GetCurrentGameTime() <= countDownTime)
		{
			AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.CountDown, 1.0f);
		}
	}
	
	// press to take the marble, drag it along the drop line, let go to drop it
	void UpdateInput()
	{
		if(Utils.IsMouseButtonDown() && !Utils.IsMouseOverButton())
		{
			dragging = true;
		}
		
		if(!dragging)
		{
			return;
		}
		
		float left = transform.position.x - width / 2;
		float right = transform.position.x + width / 2;
		dropX = Mathf.Clamp(Utils.MouseWorldPos().x, left, right);
		
		if(Utils.IsMouseButtonReleased())
		{
			dragging = false;
			DropBall();
		}
		else if(!Utils.IsMousePressed())
		{
			dragging = false;	// let go while the game was paused
		}
	}
	
	void DropBall()
	{
		if(!currentBall)
		{
			return;
		}
		
		currentBall.transform.position = GetDropPosition();
		currentBall.rigidbody.velocity = Vector3.down * dropSpeed * GameState.Instance.GetGameSpeed();
		currentBall.rigidbody.useGravity = true;
		currentBall = null;
		
		if(gameRunning)
		{
			GameState.Instance.RecordDroppedBall();
		}
		
		AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.MarbleDrop, 1.0f);
	}
	
	Vector3 GetDropPosition()
	{
		return new Vector3(dropX, transform.position.y, 0.0f);
	}
	
	Vector3 GetNextBallPosition()
	{
		Vector3 pos = transform.position + nextBallOffset;
		pos.z = 0.0f;
		if(!GameState.Instance.IsUsingNextBall())
		{
			pos += Vector3.up * 100;	// out of view, like its label
		}
		return pos;
	}
	
	// a new marble hangs on the drop line once no marble (the last one dropped, the jar being poured) is up there
	bool IsDropLineClear()
	{
		float clearance = GameState.Instance.GetBallRadius() * 2.0f;
		float bottom = transform.position.y - clearance;
		float left = transform.position.x - width / 2 - clearance;
		float right = transform.position.x + width / 2 + clearance;
		
		BallUpdater[] marbles = (BallUpdater[])FindObjectsOfType(typeof(BallUpdater));
		foreach(BallUpdater marble in marbles)
		{
			if(!marble.gameObject.active || marble.gameObject == nextBall)
			{
				continue;
			}
			
			Vector3 pos = marble.transform.position;
			if(pos.y > bottom && pos.x > left && pos.x < right)
			{
				return false;
			}
		}
		return true;
	}
	
	GameObject AllocateWaitingBall(BallRenderer balls, Vector3 pos)
	{
		GameObject ball = balls.AllocateBall(balls.GetBallToDrop(), pos);
		if(ball)
		{
			ball.rigidbody.useGravity = false;
			ball.rigidbody.velocity = Vector3.zero;
		}
		return ball;
	}
	
	void HoldBall(GameObject ball, Vector3 pos)
	{
		ball.transform.position = pos;
		ball.rigidbody.velocity = Vector3.zero;
	}
	
	int GetBallIndex(GameObject ball)
	{
		BallUpdater updater = ball.GetComponent(typeof(BallUpdater)) as BallUpdater;
		return updater.GetBallIndex();
	}
	
	void UpdateWaitingBalls(BallRenderer balls)
	{
		// the next marble moves up to the drop line once the last one has fallen clear
		if(!currentBall && IsDropLineClear())
		{
			currentBall = nextBall;
			nextBall = null;
			if(!currentBall)
			{
				currentBall = AllocateWaitingBall(balls, GetDropPosition());
			}
		}
		
		if(!nextBall && currentBall)
		{
			nextBall = AllocateWaitingBall(balls, GetNextBallPosition());
		}
		
		if(currentBall)
		{
			HoldBall(currentBall, GetDropPosition());
			balls.SetLaserPointer(dragging, GetBallIndex(currentBall));
		}
		else
		{
			balls.SetLaserPointer(false, 0);
		}
		
		if(nextBall)
		{
			HoldBall(nextBall, GetNextBallPosition());
			balls.SetNextBallIndex(GetBallIndex(nextBall));
		}
		else
		{
			balls.SetNextBallIndex(-1);
		}
	}
	
	void FreeWaitingBalls()
	{
		BallRenderer balls = BallRenderer.Instance;
		balls.FreeBall(currentBall);
		balls.FreeBall(nextBall);
		currentBall = null;
		nextBall = null;
		balls.SetLaserPointer(false, 0);
		balls.SetNextBallIndex(-1);
	}
	
	void EndGame()
	{
		gameOver = true;
		gameRunning = false;
		dragging = false;
		
		FreeWaitingBalls();
		AudioManager.Instance.StopCountDown();
		
		GameState.Instance.RecordGameEnd();
		
		// the same verdict as the results' title
		bool win = GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Elimination;
		if(GameState.Instance.GetPlayMode() == GameState.GamePlayMode.Race)
		{
			win = GameState.Instance.GetGameTime() > GameState.Instance.GetCurrentGameTime() && !GameState.Instance.TerminateGameEarly() ||
				GameState.Instance.TerminateGameEarly() && !GameState.Instance.GetCheatWinLoss();
		}
		
		if(win)
		{
			AudioManager.Instance.PlaySoundEffect(Random.Range(0, 2) == 0 ? AudioManager.AudioID.Win1 : AudioManager.AudioID.Win2, 1.0f);
		}
		else
		{
			AudioManager.Instance.PlaySoundEffect(AudioManager.AudioID.Lose, 1.0f);
		}
		
		if(resultsPrefab)
		{
			Instantiate(resultsPrefab);
		}
		Utils.InvalidateAllDirtyRects();
	}
	
	public void LoadInGameMenu()
	{
		if(inGameMenu)
		{
			return;
		}
		
		Time.timeScale = 0.0f;
		AudioManager.Instance.StopCountDown();
		
		if(inGameMenuPrefab)
		{
			inGameMenu = Instantiate(inGameMenuPrefab) as GameObject;
		}
		Utils.InvalidateAllDirtyRects();
	}
	
	public void CloseInGameMenu()
	{
		if(inGameMenu)
		{
			DestroyObject(inGameMenu);
			inGameMenu = null;
		}
		
		Time.timeScale = 1.0f;
	}
}
