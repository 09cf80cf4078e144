using UnityEngine;

// The "more games" page: a provider (ChartBoostHelper) registers to open it.
public class MoreGameProvider
{
	public delegate void OpenMoreGamesCallback();

	public static event OpenMoreGamesCallback openMoreGamesDialog;

	public static bool SupportMoreGames
	{
		get { return openMoreGamesDialog != null; }
	}

	public static void OpenMoreGamesDialog()
	{
		if (openMoreGamesDialog != null)
			openMoreGamesDialog();
	}
}
