/*
 * Tracks game achievements and reports when they are earned or make progress. Each AchievementItem
 * chooses its title and description by whether it is awarded. AchievementItemProgressive counts
 * matches against a target, and constructing one registers it with the AchievementManager
 * singleton. When a progressive item's Count is set, it calls AwardAchievement once when the
 * target is first reached. It then calls UpdateProgress. The manager looks items up by key, fills
 * in a platform ID from the "Achievements" string table, and raises the award and update events
 * that listeners register for.
 */
using UnityEngine;
using System;

public class AchievementItem : List.KeyElement
{	
	protected string				awardText;
	protected string				platformID;
	
	protected string				awardedTitle;
	protected string				awardedDescription;
	
	protected string				lockedTitle;
	protected string				lockedDescription;
	protected float					progress;
	protected bool					recentAward;
	/// <summary>
	/// The award flag is held in a TrackableBool passed in by the caller, so awarding writes
	/// through to whatever storage that object uses.
	/// </summary>
	protected TrackableBool			awarded;
	protected bool					dirty;
	
	public AchievementItem(string ID, string awardText, TrackableBool val)
	:base(ID)
	{
		this.Name = ID;
		this.awardText = awardText;
		this.awarded = val;
	}
	
	public string PlatformID
	{
		get
		{
			return platformID;
		}
		set
		{
			this.platformID = value;
		}
	}
	
	/// <summary>
	/// Reading the flag returns false when the trackable holds no value. Setting it writes only
	/// when the trackable exists. Setting it to true also marks the item as recently awarded.
	/// </summary>
	public virtual bool IsAwarded
	{
		get
		{
			if ( !this.awarded.HasValue )
				return false;
				
			return this.awarded.Value;
		}
		set
		{
			if ( this.awarded != null )
			{
				awarded.Value = value;
				if ( this.awarded.Value )
				{
					Debug.Log("Awarded item" + this.Title);
					this.recentAward = true;
				}
			}
		}		
	}
	
	public virtual bool IsRecentlyAwarded
	{
		get
		{
			return recentAward;
		}
		set
		{
			if ( value )
			{
				Debug.Log("Set Achievement Recently Awarded: " + this.Title);
			}
			recentAward = value;
		}
	}
	
	public virtual float Progress
	{
		get { return this.progress; }
		// The value is clamped to 0..1, so 1.4 is stored as 1 and -0.2 is stored as 0.
		set	{ this.progress = Mathf.Clamp01(value); }
	}
	
	public virtual bool IsDirty
	{
		get	{ return this.dirty; }
		set	{ this.dirty = value;  }
	}
	
	public virtual string AwardText
	{
		get	{ return this.awardText;}
		set	{ this.awardText = value; }
	}
	
	/// <summary>
	/// Returns awardedTitle once awarded and lockedTitle before that. The base constructor leaves
	/// both unassigned, so subclasses fill them in.
	/// </summary>
	public virtual string Title
	{
		get
		{
			if ( this.IsAwarded )
				return this.awardedTitle;
			else
				return this.lockedTitle;
		}
	}
	
	public virtual string Description
	{
		get
		{
			if ( this.IsAwarded )
				return this.awardedDescription;
			else
				return this.lockedDescription;
		}
	}
}

public class AchievementItemProgressive : AchievementItem
{
	public enum ImageType
	{
		Normal,
		Icon
	};
	
	private int                 maxCount    = 0; //# of matches required to be awareded this trophy. 
    private TrackableInt        matches      = null; //Stores how many matches player has met this requirement
	
	protected Material			lockedMaterial = null;
	protected Material			awardedMaterial = null;
	protected Material			iconMaterial = null;

	/// <summary>
	/// The key is the lower-cased name. The base receives awardTitle as its award text, which is
	/// then overwritten with awardText. Both image kinds are loaded eagerly, and the item adds
	/// itself to the manager, so creating it is enough to register it.
	/// </summary>
	public AchievementItemProgressive(string name, string awardText, string awardTitle, string awardDesc,
		string lockedTitle, string lockedDesc,
		int max, TrackableInt matches)
	: base(name.ToLower(), awardTitle, null)
	{
		this.matches = matches;
		
		this.maxCount = max;
		this.awardedTitle = awardTitle;
		this.awardedDescription = awardDesc;
		
		this.lockedTitle = lockedTitle;
		this.lockedDescription = lockedDesc;
		this.awardText = awardText;
		
		GetAchievementImage(ImageType.Icon);
		GetAchievementImage(ImageType.Normal);
		AchievementManager.Instance.AddAchievement(this);
	}
	
	/// <summary>
	/// Computed from the match count rather than a stored field. For example, 3 matches of 4 gives
	/// 0.75, and 6 of 4 gives 1.5.
	/// </summary>
	public override float Progress
	{
		get
		{
			return this.matches.Value / (float)this.maxCount;
		}
	}
	
	/// <summary>
	/// Awarded purely by count. It has no setter of its own, so setting IsAwarded goes to the base
	/// setter and does not change this result.
	/// </summary>
	public override bool IsAwarded
	{
		get
		{
			return this.matches.Value >= maxCount;
		}
	}
	
	public int Total
	{
		get {return this.maxCount;}
	}
	
	public int Count
	{
		get
		{
			return this.matches.Value;
		}
		set
		{
			// True only when the count actually changes and the new value reaches the target. For
			// example, with maxCount 5 and matches 4, setting 5 awards the item. Setting 6
			// afterwards does not award it again, because wasAwarded is then true.
			bool doesChange = (this.matches.Value != value) 
				&& !(value < this.maxCount);
			bool wasAwarded = this.IsAwarded;
			this.matches.Value = value;
			if ( doesChange && !wasAwarded )
			{
				this.IsRecentlyAwarded = true;
				// By this point matches is already updated, so the item reads as awarded.
				// AwardAchievement lets progressive items through for exactly this reason.
				AchievementManager.Instance.AwardAchievement(this.Name);
			}
			AchievementManager.Instance.UpdateProgress(this.Name, this.Progress);
		}
	}
	
	/// <summary>
	/// A null argument keeps the material already stored for that slot, so callers can replace just
	/// one image.
	/// </summary>
	public void SetAchievementImage(Material award, Material locked, Material icon)
	{
		if ( award != null )
		{
			this.awardedMaterial = award;
		}
		
		if ( locked != null )
		{
			this.lockedMaterial = locked;
		}
		
		if ( icon != null )
		{
			this.iconMaterial = icon;
		}		
	}
	
	/// <summary>
	/// Materials are loaded by resource name, for example "ach" + "firstwin" + "award" gives
	/// "achfirstwinaward". A failed load stays null and is retried on the next call. A missing
	/// per-item locked material falls back to the shared "achlocked" material. For Normal, the
	/// method returns the awarded or locked material according to the current award state.
	/// </summary>
	public virtual Material GetAchievementImage(ImageType img)
	{
		if ( img == ImageType.Normal )
		{
			if ( awardedMaterial == null )
			    awardedMaterial = Resources.Load("ach" + this.Name + "award", typeof(Material)) as Material;
			if ( lockedMaterial == null )
			    lockedMaterial = Resources.Load("ach" + this.Name + "locked", typeof(Material)) as Material;
			if ( lockedMaterial == null )
			    lockedMaterial =  Resources.Load("achlocked", typeof(Material)) as Material;
			if ( this.IsAwarded )
				return awardedMaterial;
			else
				return lockedMaterial;
		}
		else if ( img == ImageType.Icon )
		{
			if ( iconMaterial == null )
			{
			    iconMaterial = Resources.Load("ach" + this.Name + "icon", typeof(Material)) as Material;
				if ( iconMaterial == null )
					Debug.LogError("Unable to locate ach" + this.Name + "icon MATERIAL (not texture)");
			}
			return iconMaterial;
		}
		else
		{
			return awardedMaterial;
		}
	}
}

public class AchievementManager
{
    private List			list = new List();
		
	private static AchievementManager s_mgr = null;
	
	public delegate void AchievementCallback(AchievementItem item);
	private AchievementCallback currentCallback = null;

	private StringMapper	mapper;
	
	public AchievementManager()
	{
	}

	public static AchievementManager Instance
	{
		get
		{
			if ( s_mgr == null )
			{
				s_mgr = new AchievementManager();
				// The platform string table is loaded once, when the singleton is first created.
				// Every later award maps IDs through it.
				s_mgr.mapper = Config.GetStringTable("Achievements");
			}
			return s_mgr;
		}
	}
		
	public AchievementItem AddAchievement(AchievementItem item)
	{
		list.InsertTail(item);
		return item;
	}
	
	public int GetNumAchievements()
	{
		return list.Count;
	}
	
	public int GetCompletedAchievements()
	{
		int completed = 0;
		// Walks the list with its own enumeration cursor, restarting it first. Elements that are
		// not AchievementItems are skipped.
		this.list.ResetEnumeration();
		while ( this.list.NextEnumeration() )
		{
			AchievementItem item = this.list.GetCurrentEnumeration() as AchievementItem;
			if ( item == null )
				continue;
			
			if ( item.IsAwarded ) {
				completed = completed + 1;
            }
		}
		return completed;
	}

    public void AwardAchievement(string id)
    {
        AchievementItem item = this.list.FindElement(id) as AchievementItem;
        if (item == null)
        {
            Debug.Log("Unable to find achievement " + id);
            return;
        }

        // If already awarded, just return.. we can't award it twice (a progressive item's count awards it once)
        if (item.IsAwarded && !(item is AchievementItemProgressive))
        {
            return;
        }

        Debug.Log("Awarding achievement: " + item.AwardText + " IsAwarded: " + item.IsAwarded + " Progress: " + item.Progress);
        // For a progressive item this goes to the base setter, whose trackable is null, so nothing
        // is written.
        item.IsAwarded = true;
        if (this.mapper != null)
        {
            item.PlatformID = this.mapper.MapString(item.Name);
        }

		
		if ( AwardEvents != null )
		{
			AwardEvents(item);
		}
    }
	
	public void UpdateProgress(string id, float progress)
	{
        AchievementItem item = (this.list.FindElement(id) as AchievementItem);
        if (item != null)
        {
            // Progress only moves forward. For example, a stored 0.4 with an incoming 0.2 stays
            // 0.4, and an incoming 1.3 is clamped to 1.
            item.Progress = Mathf.Clamp01(Mathf.Max(item.Progress, progress));
		
			if ( UpdateEvents != null )
			{
				UpdateEvents(item);
			}
        }
	}
	
	public void NotifyAchievementChanged(AchievementItem item)
	{
		if ( item == null )
			return;
		
		if ( UpdateEvents != null )
		{
			this.UpdateEvents(item);
		}
	}
	
	public AchievementItem FindAchievement(string id)
	{
		return this.list.FindElement(id) as AchievementItem;
	}
	
	/// <summary>
	/// Adapts the list's element callback to the typed callback that EnumerateAchievements stored
	/// in currentCallback. Non-achievement elements are skipped.
	/// </summary>
	void EnumAchievementsCallback(List.Element elem)
	{
		AchievementItem item = elem as AchievementItem;
		if ( item != null )
		{
			this.currentCallback(item);
		}
	}

	public void EnumerateAchievements(AchievementCallback callback)
	{
		this.currentCallback = callback;	
		this.list.EnumerateWithCallback(new List.EnumCallback(this.EnumAchievementsCallback));
	}
	
	private event AchievementCallback AwardEvents;
	private event AchievementCallback UpdateEvents;
	
	/// <summary>
	/// Each argument is optional. A null argument leaves its event untouched, so a caller can
	/// listen for only awards or only updates.
	/// </summary>
	public void RegisterCallbacks(AchievementCallback award, AchievementCallback update)
	{
		if ( award != null )
		{
			this.AwardEvents += award;
		}
			
		if ( update != null )
		{
			this.UpdateEvents += update;
		}
	}
	
	public void UnregisterCallbacks(AchievementCallback award, AchievementCallback update)
	{
		if ( award != null )
		{
			this.AwardEvents -= award;
		}
		
		if ( update != null )
		{
			this.UpdateEvents -= update;
		}		
	}
	
	/// <summary>
	/// Orders awarded items before unawarded ones, and treats two awarded items as equal. Among
	/// unawarded items, it returns -1 when the first has less progress, and 0 otherwise.
	/// </summary>
	private int CompareAchievements(List.Element elem1, List.Element elem2)
	{
		AchievementItem item1 = elem1 as AchievementItem;
		AchievementItem item2 = elem2 as AchievementItem;
		
		if ( elem1 == null || elem2 == null )
		{
			return 0;
		}
		
		if ( item1.IsAwarded && item2.IsAwarded )
		{
			return 0;
		}
		
		if ( item1.IsAwarded )
		{
			return -1 ;
		}
		
		if ( item2.IsAwarded )
		{
			return 1;
		}
			
		if ( item1.Progress < item2.Progress )
		{
			return -1;
		}

		return 0;
	}
	
	public void SortAchievements()
	{
	}
};
