/*
 * Holds named leaderboards and their score entries. Each Leaderboard keeps its items in a list
 * ordered by descending SortKey and caches them as an array for display. LeaderboardItem
 * serializes its fields through SerializeData. The LeaderboardManager singleton stores boards by
 * ID. When a board is refreshed, the manager maps the board's name to a platform ID through the
 * "Leaderboards" string table, then raises refreshLeaderEvent so a listener can fill the board.
 */
using System;
using UnityEngine;

public class Leaderboard : List.KeyElement
{	
	public Leaderboard(string leaderboardID, string title)
		: base(leaderboardID)
	{
		this.title = title;
	}
	
	public string Title
	{
		get 
		{ 
			return this.title; 
		
		}
	}
	
	/// <summary>
	/// Replaces the item list and drops the cached array, so the next GetItems call rebuilds from
	/// an empty list.
	/// </summary>
	public void ResetLeaderboard()
	{
		this.list = new List();
		this.itemList = null;
	}
	
	public void AddItem(LeaderboardItem item)
	{
        this.list.ResetEnumeration();
        bool inserted = false;
        while (this.list.NextEnumeration())
        {
            LeaderboardItem current = this.list.GetCurrentEnumeration() as LeaderboardItem;
            if (current == null) continue;
            // The new item is inserted before the first entry with a smaller key, which keeps the
            // list in descending order. For example, adding 70 to 90, 50 places it before 50.
            // Adding another 50 walks past the existing 50 and goes to the tail, after it.
            if (current.SortKey < item.SortKey)
            {
                this.list.InsertBefore(current, item);
                inserted = true;
                break;
            }
        }
        if (!inserted)
        {
		    this.list.InsertTail(item);
        }
	}
	
	public LeaderboardItem[] GetItems
	{
		get
		{
			// The cached array is rebuilt only when it is missing or its length no longer matches
			// the list count. An empty list gives a new zero-length array.
			if ( this.itemList == null || this.itemList.Length != this.list.Count )
				this.itemList = this.list.Count == 0 ? new LeaderboardItem[0] : (LeaderboardItem[])this.list.GetElementArray();
			
			return this.itemList;
		}
		
	}
		
	public bool HasLeaderboardItems
	{
		get
		{
			if( this.list == null )
			    return false;
				
			return this.list.Count > 0;
		}
	}
	
	public string PlatformID
	{
		get
		{
			return platformID; 
		
		}
		set
		{
			platformID = value;
		}
	}
	/// <summary>
	/// Clears the cached array before the manager raises the refresh event, so items added by a
	/// listener show up on the next GetItems call.
	/// </summary>
	public void Refresh()
	{
		this.itemList = null;
		LeaderboardManager.Instance.RefreshLeaderboard(this);
	}
	
	public string platformID = "";
	private List list = new List();
	private LeaderboardItem[] itemList = null;
	private string title;
}

public class LeaderboardItem : List.Element
{	
	
	public int SortKey
	{
		get
		{
			return this.intScore;
		}
	}

	/// <summary>
	/// Fields are read in the same order that ToString writes them: int score, float score,
	/// username, time/date. Both methods must change together.
	/// </summary>
	public void FromString(string s)
	{
		SerializeData data = new SerializeData(s);
		
		this.intScore = data.GetInt();
        this.floatScore = data.GetFloat();
		this.username = data.GetString();
		this.timeDate = data.GetInt();
	}

	public override string ToString()
	{
		SerializeData data = new SerializeData();
        data.SetInt(this.intScore);
        data.SetFloat(this.floatScore);
		data.SetString(this.username);
		data.SetInt(this.timeDate);

		return data.ToString();
	}
	
	private int intScore;
	private float floatScore;
	private string username;
	private int timeDate;
}

public class LeaderboardManager
{
	private List			list = new List();
	private	StringMapper	mapper;
	
	public delegate void RefreshLeaderboardCallback(Leaderboard leader);
	
	public LeaderboardManager()
	{
	}
	
	private static LeaderboardManager s_Mgr = null;
	
	public static LeaderboardManager Instance
	{
		get
		{
			if ( s_Mgr == null )
			{
				s_Mgr = new LeaderboardManager();
				// The string table is loaded once, when the singleton is created. It supplies the
				// platform IDs set in RefreshLeaderboard.
				s_Mgr.mapper = Config.GetStringTable("Leaderboards");
			}
			return s_Mgr;
		}
	}
	
	private event RefreshLeaderboardCallback refreshLeaderEvent;
	
	public Leaderboard ActiveLeaderboard
	{
		get { return this.activeLeaderboard; }
		set { this.activeLeaderboard = value; }
	}
	
	public void AddLeaderboard(Leaderboard leader)
	{
		this.list.InsertTail(leader);
	}
	
	public Leaderboard FindLeaderboard(string name)
	{
		return this.list.FindElement(name) as Leaderboard;
	}
	
	public void RefreshLeaderboard(Leaderboard leaderboard)
	{
		Utils.Assert( leaderboard != null, "Invalid leaderboard passed to RefreshLeaderboard");
		
		if ( this.mapper != null )
		{
			leaderboard.PlatformID = this.mapper.MapString(leaderboard.Name);
		}
		// With no subscriber, the refresh only logs a message, and the board keeps its current
		// items.
		if ( refreshLeaderEvent != null )
		{
			this.refreshLeaderEvent.Invoke(leaderboard);
		}
		else
		{
			Debug.Log("RefreshLeaderboard called but nobody is listening");
		}
	}
	
	/// <summary>
	/// An unknown name logs an error instead of raising the event.
	/// </summary>
	public void RefreshLeaderboard(string name)
	{
		Leaderboard leader = this.FindLeaderboard(name);
		if ( leader != null )
        {
            this.RefreshLeaderboard(leader);
        }
        else
        {
            Debug.LogError("Unable to resolve leaderboard " + name);
        }
	}
			
	private Leaderboard activeLeaderboard = null;

}
