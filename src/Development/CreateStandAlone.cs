/*
 * Builds one in-memory Database tree of build settings on the first access to DB and returns that
 * same tree on every later access. The tree has a prebuild branch with localization source and
 * destination paths and an empty atlas branch, plus a second top-level branch holding two Android
 * build profiles, droid and premium. Each profile carries an output path and file name pattern,
 * service keys and passwords, bundle id, product name, monetization mode, numbered scene entries,
 * files to delete, folders to copy and store product ids. The two profiles share most values.
 */
using UnityEngine;

internal class BuildConfiguration
{
    /// <summary>
    /// Lazily created single instance; only the DB getter assigns it.
    /// </summary>
    private static BuildConfiguration s_inst;
	
	/// <summary>
	/// Root of the configuration tree, filled entirely by the constructor.
	/// </summary>
	private Database    db = new Database();
	
	/// <summary>
	/// Every entry is added here, so changing a build setting means editing this constructor;
	/// nothing in this class reads external files.
	/// </summary>
	public BuildConfiguration()
	{
        // Each CreateSubDB result is used to add entries beneath that key, so the path built here
        // is prebuild/database/localize.
        Database    prebuild            = db.CreateSubDB("prebuild");
        Database    d_database          = prebuild.CreateSubDB("database");
        Database    d_localize          = d_database.CreateSubDB("localize");
        // The atlas branch gets no entries.
        Database    d_atlas             = prebuild.CreateSubDB("atlas");
        
        // Localization source text file and the folder given as its destination.
        d_localize.AddStringEntry("source", "Assets/Resources/Language.txt");
        d_localize.AddStringEntry("destination", "Assets/Scripts/LocalizeText");
        
		// Second top-level branch; its droid and premium children are parallel build profiles.
		Database    torrelio          = db     .CreateSubDB("torrelio");
		
		Database    droid               = torrelio.CreateSubDB("droid");
		
		// Output folder for the built package.
		droid       .AddStringEntry     ( "buildpath"         
                                        , "Builds/Google" );
		// %ver% and %build% stay as literal markers in the stored pattern; this class performs no
		// substitution.
		droid       .AddStringEntry     ( "buildfilename"     
                                        , "JOM_%ver%_%build%.APK" );
		// The next eight entries hold service keys, signing passwords and ad identifiers as plain
		// strings, readable by any code that walks DB.
		droid       .AddStringEntry     ( "flurrykey"         
                                        , "YOUR_FLURRY_API_KEY" );
		droid       .AddStringEntry     ( "storekey"          
                                        , "YOUR_GOOGLE_PLAY_LICENSE_KEY" );
		droid       .AddStringEntry     ( "tapjoykey"         
                                        , "YOUR_TAPJOY_APP_ID" );
		droid       .AddStringEntry     ( "tapjoysecret"      
                                        , "YOUR_TAPJOY_SECRET_KEY" );
		droid       .AddStringEntry     ( "aliaspassword"     
                                        , "YOUR_KEY_ALIAS_PASSWORD" );
		droid       .AddStringEntry     ( "keystorepassword"  
                                        , "YOUR_KEYSTORE_PASSWORD" );
		droid       .AddStringEntry      ( "chartboostid"     
                                        , "YOUR_CHARTBOOST_APP_ID" );
		droid       .AddStringEntry      ( "chartboostsignature"  
                                        , "YOUR_CHARTBOOST_APP_SIGNATURE" );
		// Bundle identifier of this profile; the premium profile sets a different one.
		droid       .AddStringEntry      ( "bundleid"         
                                        , "com.TorreLioGames.JarOfMarblesLite");
		droid       .AddStringEntry      ( "product"         
										, "Jar of Marbles");
        // freemium here versus standalone in the premium profile; mainmenulevel exists only in
        // this profile.
        droid       .AddStringEntry      ( "monetization"         
                                        , "freemium");
        // Names the scene that also appears as level5 below.
        droid       .AddStringEntry      ( "mainmenulevel"
                                        , "MainMenuWeb");
        


        // Scenes keyed level1 to level19; the premium profile lists the same 19 paths under the
        // same keys, so a scene added to one must be added to the other for them to stay matched.
        Database    dbLevels        = droid.CreateSubDB("levels");

        dbLevels.AddStringEntry("level1"    , "Assets/Scenes/SecondSplashAndroid.unity");
        dbLevels.AddStringEntry("level2"    , "Assets/Scenes/Aquarium.unity");
        dbLevels.AddStringEntry("level3"    , "Assets/Scenes/cascade.unity");
        dbLevels.AddStringEntry("level4"    , "Assets/Scenes/gumballs.unity");
        dbLevels.AddStringEntry("level5"    , "Assets/Scenes/MainMenuWeb.unity");
        dbLevels.AddStringEntry("level6"    , "Assets/Scenes/instructions.unity");
        dbLevels.AddStringEntry("level7"    , "Assets/Scenes/instructionspage2.unity");
        dbLevels.AddStringEntry("level8"    , "Assets/Scenes/instructionspage3.unity");
        dbLevels.AddStringEntry("level9"    , "Assets/Scenes/instructionspage4.unity");
        dbLevels.AddStringEntry("level10"   , "Assets/Scenes/instructionspage5.unity");
        dbLevels.AddStringEntry("level11"   , "Assets/Scenes/leaderboards.unity");
        dbLevels.AddStringEntry("level12"   , "Assets/Scenes/mason.unity");
        dbLevels.AddStringEntry("level13"   , "Assets/Scenes/ming.unity");
        dbLevels.AddStringEntry("level14"   , "Assets/Scenes/premiumupgrade.unity");
        dbLevels.AddStringEntry("level15"   , "Assets/Scenes/premiumupgrade2.unity");
        dbLevels.AddStringEntry("level16"   , "Assets/Scenes/tiers.unity");
        dbLevels.AddStringEntry("level17"   , "Assets/Scenes/vases.unity");
        dbLevels.AddStringEntry("level18"   , "Assets/Scenes/wine.unity");
        dbLevels.AddStringEntry("level19"   , "Assets/Scenes/simplebowl.unity");

        // Housekeeping
        Database droidDeleteFiles = droid.CreateSubDB("deletefiles");

        // Names the same folder path that the pluginhelper copy below writes to, differing only in
        // letter case.
        droidDeleteFiles.AddStringEntry("file1", "Assets/Scripts/Android Plugin Helper");

        // Copy Files
		Database droidCopyFiles         = droid.CreateSubDB("copyfiles");
        // --> Plugins Helper
        Database droidCopyFilesPlugProgHelper       = droidCopyFiles.CreateSubDB("pluginhelper");

        // Each copy entry is a sub-database with a source and a destination key; the three copies
        // bring helper scripts, editor scripts and plugins from one plugin folder into the
        // project.
        droidCopyFilesPlugProgHelper.AddStringEntry("source", "Plugins/RENVEVIA_ANDROID_F2P/PluginHelper");
        droidCopyFilesPlugProgHelper.AddStringEntry("destination", "assets/scripts/Android Plugin Helper");

        // --> Editor Copy
        Database droidCopyFilesEditor               = droidCopyFiles.CreateSubDB("primeeditor");
        droidCopyFilesEditor        .AddStringEntry ("source", "Plugins/RENVEVIA_ANDROID_F2P/Editor");
        droidCopyFilesEditor        .AddStringEntry ("destination", "Assets/Editor");

        Database droidCopyFilesPrimePluginsFiles    = droidCopyFiles.CreateSubDB("primeplugins");
        droidCopyFilesPrimePluginsFiles.AddStringEntry("source", "Plugins/RENVEVIA_ANDROID_F2P/Plugins");
        droidCopyFilesPrimePluginsFiles.AddStringEntry("destination", "Assets/Plugins");

        // Post Build Copy File
        Database droidPostBuildCopy     = droid.CreateSubDB("postbuildcopyfiles");

        // IN App Purchases
        Database                droidProductList                        = droid.CreateSubDB("productlist");

        // Store product ids keyed upgrade1 to upgrade5; both profiles list the same five.
        droidProductList        .AddStringEntry("upgrade1"          , "premium_edition");
        droidProductList        .AddStringEntry("upgrade2"          , "torrelio.jom.upgrade2");
        droidProductList        .AddStringEntry("upgrade3"          , "torrelio.jom.upgrade3");
        droidProductList        .AddStringEntry("upgrade4"          , "torrelio.jom.upgrade4");
        droidProductList        .AddStringEntry("upgrade5"          , "torrelio.jom.upgrade5");


// PREMIUM
        Database    premium             = torrelio.CreateSubDB("premium");

        // Same output folder as the free profile, so only the file name pattern keeps the two
        // packages apart.
        premium     .AddStringEntry     ( "buildpath"         
                                        , "Builds/Google" );
        premium     .AddStringEntry     ( "buildfilename"     
                                        , "JOMPremium_%ver%_%build%.APK" );
        premium     .AddStringEntry     ( "flurrykey"         
                                        , "YOUR_FLURRY_API_KEY" );
        premium     .AddStringEntry     ( "storekey"          
                                        , "YOUR_GOOGLE_PLAY_LICENSE_KEY" );
        premium     .AddStringEntry     ( "tapjoykey"         
                                        , "YOUR_TAPJOY_APP_ID" );
        premium     .AddStringEntry     ( "tapjoysecret"      
                                        , "YOUR_TAPJOY_SECRET_KEY" );
        premium     .AddStringEntry     ( "aliaspassword"     
                                        , "YOUR_KEY_ALIAS_PASSWORD" );
        premium     .AddStringEntry     ( "keystorepassword"  
                                        , "YOUR_KEYSTORE_PASSWORD" );
        premium     .AddStringEntry      ( "chartboostid"     
                                        , "YOUR_CHARTBOOST_APP_ID" );
        premium     .AddStringEntry      ( "chartboostsignature"  
                                        , "YOUR_CHARTBOOST_APP_SIGNATURE" );
        premium     .AddStringEntry      ( "bundleid"         
                                        , "com.TorreLioGames.JarOfMarbles");
		// target is set only in this profile; the free profile has no target entry.
		premium     .AddStringEntry      ( "target"         
										, "Droid");
        // standalone instead of freemium; the product name and bundle id also differ from the free
        // profile.
        premium     .AddStringEntry      ( "monetization"         
                                        , "standalone");
  		premium     .AddStringEntry      ( "product"         
										, "Jar of Marbles Premium");
        


        // Same 19 scene paths under the same keys as the free profile.
        Database    dbPremiumLevels        = premium.CreateSubDB("levels");

        dbPremiumLevels.AddStringEntry("level1"    , "Assets/Scenes/SecondSplashAndroid.unity");
        dbPremiumLevels.AddStringEntry("level2"    , "Assets/Scenes/Aquarium.unity");
        dbPremiumLevels.AddStringEntry("level3"    , "Assets/Scenes/cascade.unity");
        dbPremiumLevels.AddStringEntry("level4"    , "Assets/Scenes/gumballs.unity");
        dbPremiumLevels.AddStringEntry("level5"    , "Assets/Scenes/MainMenuWeb.unity");
        dbPremiumLevels.AddStringEntry("level6"    , "Assets/Scenes/instructions.unity");
        dbPremiumLevels.AddStringEntry("level7"    , "Assets/Scenes/instructionspage2.unity");
        dbPremiumLevels.AddStringEntry("level8"    , "Assets/Scenes/instructionspage3.unity");
        dbPremiumLevels.AddStringEntry("level9"    , "Assets/Scenes/instructionspage4.unity");
        dbPremiumLevels.AddStringEntry("level10"   , "Assets/Scenes/instructionspage5.unity");
        dbPremiumLevels.AddStringEntry("level11"   , "Assets/Scenes/leaderboards.unity");
        dbPremiumLevels.AddStringEntry("level12"   , "Assets/Scenes/mason.unity");
        dbPremiumLevels.AddStringEntry("level13"   , "Assets/Scenes/ming.unity");
        dbPremiumLevels.AddStringEntry("level14"   , "Assets/Scenes/premiumupgrade.unity");
        dbPremiumLevels.AddStringEntry("level15"   , "Assets/Scenes/premiumupgrade2.unity");
        dbPremiumLevels.AddStringEntry("level16"   , "Assets/Scenes/tiers.unity");
        dbPremiumLevels.AddStringEntry("level17"   , "Assets/Scenes/vases.unity");
        dbPremiumLevels.AddStringEntry("level18"   , "Assets/Scenes/wine.unity");
        dbPremiumLevels.AddStringEntry("level19"   , "Assets/Scenes/simplebowl.unity");


        // Housekeeping
        Database premiumDeleteFiles = premium.CreateSubDB("deletefiles");

        // Same delete and copy entries as the free profile.
        premiumDeleteFiles.AddStringEntry("file1", "Assets/Scripts/Android Plugin Helper");
        // Copy Files
		Database premiumCopyFiles       = premium.CreateSubDB("copyfiles");
        // --> Plugins Helper
        Database premiumCopyFilesPlugProgHelper     = premiumCopyFiles.CreateSubDB("pluginhelper");

        premiumCopyFilesPlugProgHelper.AddStringEntry("source"              , "Plugins/RENVEVIA_ANDROID_F2P/PluginHelper");
        premiumCopyFilesPlugProgHelper.AddStringEntry("destination"         , "assets/scripts/Android Plugin Helper");

        // --> Editor Copy
        Database premiumCopyFilesEditor             = premiumCopyFiles.CreateSubDB("primeeditor");
        premiumCopyFilesEditor.AddStringEntry("source", "Plugins/RENVEVIA_ANDROID_F2P/Editor");
        premiumCopyFilesEditor.AddStringEntry("destination", "Assets/Editor");

        // Copy prime plugins
        Database premiumCopyFilesPrimePluginsFiles  = premiumCopyFiles.CreateSubDB("primeplugins");
        premiumCopyFilesPrimePluginsFiles.AddStringEntry("source", "Plugins/RENVEVIA_ANDROID_F2P/Plugins");
        premiumCopyFilesPrimePluginsFiles.AddStringEntry("destination", "Assets/Plugins");

        // Post Build Copy File
        Database premiumPostBuildCopy   = premium.CreateSubDB("postbuildcopyfiles");
        
        Database premiumProductList     = premium.CreateSubDB("productlist");

        // Same five product ids as the free profile.
        premiumProductList.AddStringEntry("upgrade1"        , "premium_edition");
        premiumProductList.AddStringEntry("upgrade2"        , "torrelio.jom.upgrade2");
        premiumProductList.AddStringEntry("upgrade3"        , "torrelio.jom.upgrade3");
        premiumProductList.AddStringEntry("upgrade4"        , "torrelio.jom.upgrade4");
        premiumProductList.AddStringEntry("upgrade5"        , "torrelio.jom.upgrade5");
        
    }
	
	///<summary> This is the build configuration, it just defines all the defaults that we're using
	/// on our build output bundles. 
	///</summary>
	public static Database DB
    {
        // The first access builds the whole tree; every later access returns that same Database,
        // so changes callers make to it persist for the rest of the run.
        get
        {
            if (s_inst == null)
            {
                s_inst = new BuildConfiguration();
            }
            
            return s_inst.db;
        }
    }
}
