using System.Collections;

public class TutorialItem
{
	public TutorialItem()
	{
	}
	
	public virtual bool IsCompleted
	{
		get { return this.completed; }
		set
		{
			// Notifies only on a false-to-true change. The manager is told before the flag is
			// stored.
			if ( this.completed != value && value )
			{
				TutorialManager.Instance.NotifyTutorialItemComplete(this);
			}
			this.completed = value;
		}
	}
	
	private bool completed = false;
}


/// <summary>
/// A Tutorial Manager stores a linear queue of TutorialItems which the user must progress through.
/// </summary>
/// <description>
/// The tutorial manager works by storing persistent list enumeration and returns in appropriate
/// tutorial items in the order they should appear before the game begins.
/// </description>
public class TutorialManager
{
	private System.Collections.ArrayList list = new System.Collections.ArrayList();
    private TrackableInt currentItem;
	
	private TutorialManager()
	{
		// The index persists under "tutorialindex". The per-item completed flags are plain fields.
		currentItem = new PersistentInt("tutorialindex", 0);		
	}
	
	private static TutorialManager s_mgr = null;
	
	/// <summary>
	/// Static singleton accessor method
	/// </summary>
	/// <returns>
	/// A static TutorialManager object.
	/// </returns>
	public static TutorialManager Instance
	{
		get
		{
			if ( s_mgr == null )
			{
				s_mgr = new TutorialManager();	
			}
			
			return s_mgr;
		}
	}
	
	/// <summary>
	/// Change the trackable index used to store the number of completed tutorials
	/// </summary>
	/// <param name="v">
	/// A <see cref="TrackableInt"/>.
	/// </param>
	/// <description>
	/// The default tutorial manager uses a persistent integer to store results.
	/// For dynamically generated tutorials, you can change the persistent storage type
	/// in favor of a non-persistent one to make tutorials appear to the user only
	/// when the game is launched.
	/// </description>
    public void SetTutorialTrackableIndex(TrackableInt v)
    { currentItem = v; }

	/// <summary>
	/// Adds an item to the tutorial queue.
	/// </summary>
	/// <param name="item">
	/// A <see cref="TutorialItem"/> object to add to the queue.
	/// </param>
	/// <returns>
	/// A <see cref="TutorialItem"/>.
	/// </returns>
	public TutorialItem AddTutorialItem(TutorialItem item)
	{
		list.Add( item );
		return item;
	}
	
	/// <summary>
	/// Notifies the tutorial manager that a particular tutorial item was completed.
	/// </summary>
	/// <param name="item">
	/// The <see cref="TutorialItem"/> is the item which was just completed.
	/// </param>
	/// <description>
	/// The notification is used to track progress and trigger special events
	/// when a particular item within the tutorial completes.
	/// </description>
	public void NotifyTutorialItemComplete(TutorialItem item)
	{
        // Only completing the current item moves the index. The index then skips items already
        // completed. With A, B and C where B finished first, completing A moves the index to C.
        if (currentItem.Value < this.list.Count && this.list[currentItem.Value] == item)
        {
            do
            {
                this.currentItem.Value += 1;
                if (this.currentItem.Value >= this.list.Count)
                {
                    break;
                }
                TutorialItem tut = this.list[currentItem.Value] as TutorialItem;
                if (!tut.IsCompleted)
                {
                    break;
                }
            } while (this.currentItem.Value < this.list.Count);
        }
	}
	
	public TutorialItem GetCurrent()
	{
        if (currentItem.Value >= this.list.Count)
            return null;
        return this.list[currentItem.Value] as TutorialItem;
	}
	
	public void Reset()
	{
        // Only the index is reset. The items keep their completed flags.
        this.currentItem.Value = 0;
	}

    public bool IsDone
    {
        get { return currentItem.Value >= this.list.Count; }
    }
};
