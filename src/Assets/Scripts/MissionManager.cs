using UnityEngine;

/// <summary>
/// A Mission is a series of similar events that the player may or may not complete in any given session.
/// </summary>
/// <description>
/// A Mission is a series of similar events that the player may or may not complete in any given session.
/// The mission manager allows programmatic control of the user interface and dialog notification
/// to the player as progress is made.
/// </description>
public class MissionItem : List.KeyElement
{
    public enum DifficultyType
    {
        Beginner = 0,
        Easy,
        Medium,
        Hard,
        Hero,
        Veteran,
        SuperHero,
        Commander,
        General,
        Private,
        Captain
    }

    /// <summary>
    /// The title is the list key and the prefix for every stored value.
    /// </summary>
    public MissionItem(Database db, string title, Material image, int count, int max, DifficultyType dif, MissionItem dependency)
        : base(title)
    {
        this.title = title;
        this.difficulty = dif;
        this.image = image;
        this.dependency = dependency;

        // Stored under keys built from the title. For example, "Kills" gives "Killscount",
        // "Killsmax" and "Killscomplete", so titles must be unique.
        this.count = new DatabaseInt(db, title + "count", count);
        this.max = new DatabaseInt(db, title + "max", max);
        this.complete = new DatabaseBool(db, title + "complete", false);
    }
	
	public virtual DifficultyType Difficulty
	{ get { return this.difficulty; } }
	
    public virtual bool IsActive
    {
        get { return this.active; }
        set { this.active = value; }
    }

    public virtual bool IsOnHold
    {
        get { return this.onHold; }
        set { this.onHold = value; }
    }

    public void Reset()
    {
        this.complete.Value = false;
        this.count.Value = 0;
        // Clears the count and the completed flag and deactivates the mission. The maximum is
        // kept.
        this.IsActive = false;
    }

    public void Incr()
    {
        // Has no effect unless the mission is active and not on hold.
        this.ProgressCount++;
    }

    public virtual bool IsCompleted
    {
        // Completion comes from either the count or the stored flag. Setting false clears only the
        // flag, so a mission whose count is at its maximum stays complete.
        get { return this.ProgressCount >= this.ProgressMax || complete.Value; }
        set { this.complete.Value = value; }
    }

    public virtual string Title
    {
        get { return this.title; }
    }

    public virtual Material Image
    {
        get { return this.image; }
    }

    public virtual int Progress
    {
        // An integer percentage, truncated. For example, 3 of 8 gives 37.
        get { return (int)(100f * this.ProgressCount / this.ProgressMax); }
    }

    public virtual int ProgressCount
    {
        get 
        { 
            return this.count.Value; 
        }
        set 
        {
            // Inactive or on-hold missions ignore count changes entirely.
            if ( this.IsActive && !this.IsOnHold )
            {
                int curr = this.count.Value;
                this.count.Value = value;
                // Notifies only when the count crosses the maximum from below and the flag is not
                // set yet. With max 5, going from 4 to 5 notifies and going from 5 to 6 does not.
                if (this.count.Value >= this.max.Value
                       && curr < this.max.Value && !this.complete.Value)
                {
                    this.complete.Value = true;
                    MissionManager.Instance.NotifyAwardMission(this);
                }
            }
        }
    }

    public virtual int ProgressMax
    {
        get { return this.max.Value; }
        set { this.max.Value = value; }
    }

    public virtual bool IsOkToActivate
    {
        // Parsed as (no dependency or dependency completed) ? okToActivate : false. An unfinished
        // prerequisite blocks activation whatever the flag says.
        get { return this.dependency == null || this.dependency.IsCompleted ? this.okToActivate : false; }
        set { this.okToActivate = value; }
    }

    private DifficultyType difficulty;
    private bool active = false;
    private bool onHold = false;
    private string title = "";
    private bool okToActivate = true;
    private Material image = null;
    private DatabaseInt count;
    private DatabaseInt max;
    private DatabaseBool complete;
    private MissionItem dependency = null;
}

public class MissionManager
{
	private List missionList = new List();
	public delegate bool MissionCallback(MissionItem item);
	
	public MissionManager()
	{
		
	}
	
	/// <summary>
	/// Resets the mission list.
	/// </summary>
	public void ResetMissionList()
	{
        // Only the list is dropped. Values stored in the database stay.
        this.missionList = new List();
	}
	
	/// <summary>
	/// Adds a mission to the mission list.
	/// </summary>
	/// <param name="item">
	/// The <see cref="MissionItem"/> to add to the list.
	/// </param>
	/// <returns>
	/// A <see cref="MissionItem"/>
	/// </returns>
	public MissionItem AddMission(MissionItem item)
	{
        this.missionList.InsertTail(item);
        return item;
	}
	
	/// <summary>
	/// Finds the mission.
	/// </summary>
	/// <param name="name">
	/// The Key <see cref="System.String"/> stored to reference the mission.
	/// </param>
	/// <returns>
	/// A <see cref="MissionItem"/> if found, otherwise null.
	/// </returns>
	public MissionItem FindMission(string name)
	{
		List.KeyElement result = this.missionList.FindElement(name);
		if ( result == null )
			return null;
		return result as MissionItem;
	}
	
	/// <summary>
	/// Resets all the missions in the mission list.
	/// </summary>
    public void ResetAllMissions()
    {
        this.EnumerateAllMissions(delegate(MissionItem item)
        {
            item.Reset();
			return true;
        }
        );
    }
	
	/// <summary>
	/// Enumerates the active missions.
	/// </summary>
	/// <param name="callback">
	/// The <see cref="MissionCallback"/> callback to invoke for each active mission.
	/// </param>
    public void EnumerateActiveMissions(MissionCallback callback)
    {
        this.EnumerateAllMissions(delegate(MissionItem item)
        {
            if (item.IsActive)
            {
                // Inactive missions never stop the walk. Only the callback's own false result
                // does.
                return callback(item);
            }
			return true;
        }
        );
    }
	
	public int GetNumActiveMissions()
	{
		int total = 0;
        this.EnumerateAllMissions(delegate(MissionItem item)
        {
            if (item.IsActive)
            {
                total += 1;
            }
			return true;
        }
        );
		
		return total;
	}
	
    public void EnumerateAllMissions(MissionCallback callback)
    {
		// Returning false from the callback ends the walk. The list still visits the remaining
		// elements, but they are skipped.
		bool stop = false;
        this.missionList.EnumerateWithCallback(delegate(List.Element elem)
        {
			if( stop )
				return;
			
            MissionItem item = elem as MissionItem;
            if ( item != null )
            {
                stop |= !callback(item);
            }
        }
        );		
    }
	
	/// <summary>
	/// Gets the next mission from the mission list.
	/// </summary>
	/// <returns>
	/// A <see cref="MissionItem"/> which is available to be activated.
	/// </returns>
	public MissionItem GetNextMission()
	{
		MissionItem value = null;
		this.EnumerateAllMissions(delegate(MissionItem item)
			{
				// Returns the first mission in insertion order that is inactive, incomplete and
				// allowed to activate, or null if there is none.
				if ( !item.IsActive && !item.IsCompleted && item.IsOkToActivate )
				{
					value = item;
					return false;
				}
				return true;
			}
		);
		
		return value;
	}
	
	/// <summary>
	/// Gets the mission by index.
	/// </summary>
	/// <param name="missionIndex">
	/// A <see cref="System.Int32"/> index into the active mission list.
	/// </param>
	/// <returns>
	/// A  <see cref="MissionItem"/> or null if not found.
	/// </returns>
	public MissionItem GetMissionByIndex(int missionIndex)
	{
		MissionItem value = null;
		int index = 0;
		this.EnumerateActiveMissions( delegate(MissionItem item) 
				{
					// The index counts active missions only. With active A, inactive B and active
					// C, index 1 returns C.
					if ( index == missionIndex )
					{
						value = item;
						return false;
					}
                    else index ++;
					return true;
				}
		); 
		
		return value;
	}
	
	public delegate void AwardMissionCallback(MissionItem item);
	private event AwardMissionCallback awardEvent;
	public void RegisterAwardNotification(AwardMissionCallback callback)
	{
		awardEvent += callback;
	}
	
	public void UnregisterAwardNotification(AwardMissionCallback callback)
	{
		awardEvent -= callback;
	}
	
	public void NotifyAwardMission(MissionItem item)
	{
		// Raised from ProgressCount when a mission first reaches its maximum.
		if ( awardEvent != null )
		{
			awardEvent.Invoke(item);
		}
	}
	
	private static MissionManager s_mgr = null;
	
	/// <summary>
	/// MissionManager singleton factory method.
	/// </summary>
	/// <returns>
	/// The static instance of the <see cref="MissionManager"/> .
	/// </returns>
	public static MissionManager Instance
	{
		get
		{
			if ( s_mgr == null )
			{
				s_mgr = new MissionManager();
			}
			return s_mgr;
		}
	}
	
};
