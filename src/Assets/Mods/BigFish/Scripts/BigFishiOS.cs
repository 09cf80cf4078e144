using UnityEngine;
using System.Runtime.InteropServices; 

/// <summary>
/// Static wrapper over native entry points linked into the iOS player ("__Internal"). Every public
/// member checks for RuntimePlatform.IPhonePlayer before calling native. Elsewhere those symbols
/// cannot be resolved, so each member returns a fixed default ("en", false, or true for
/// IsInitialized) or does nothing.
/// </summary>
public class BigFishiOS : MonoBehaviour 
{			
        public enum adOrigin
        {
         Top = 0,
         Bottom = 1
        }
        /// <summary>
        /// LogIAPButtonTapped casts these values to int and passes them straight to native.
        /// Renumbering or reordering them changes what native receives.
        /// </summary>
        public enum lorvozaPurchaseButton
        {
         Buy = 0,
         Restore = 1,
         Later = 2,
         Close = 3
        }

        /// <summary>
        /// Holds the only listener object ValidateListener creates. It stays null until the first
        /// call to ValidateListener, which only AdsInitialize, SplashCreateBranding and off-device
        /// IsInitialized make.
        /// </summary>
        private static GameObject s_Listener;
		
		// These methods are implemented in native code on iOS devices.  This 
		// file acts as a wrapper and should only call into native code provided
		// that it is executing in the targeted runtime platform on device.

		// The device's current language (en, de, fr, etc.)
       [DllImport ("__Internal", EntryPoint="_getCurrentLanguage")]
       private static extern string _getCurrentLanguage();
	   
		// IsPremiumVersion for premium version detection at run-time
      [DllImport ("__Internal", EntryPoint="__lorvozaIsPremiumVersion")]
       private static extern bool __lorvozaIsPremiumVersion();
	   
		// Ads initialize call
      [DllImport ("__Internal", EntryPoint="__lorvozaBindAdsInitialize")]
       private static extern bool __lorvozaBindAdsInitialize(int orient, int origin);
	   
		// Start Ads
      [DllImport ("__Internal", EntryPoint="__lorvozaBindAdsStart")]
       private static extern bool __lorvozaBindAdsStart();
	   
		// Stop Ads
      [DllImport ("__Internal", EntryPoint="__lorvozaBindAdsStop")]
       private static extern bool __lorvozaBindAdsStop();
	   
		// Skip 
      [DllImport ("__Internal", EntryPoint="__lorvozaBindAdsSkip")]
       private static extern bool __lorvozaBindAdsSkip();
	   
		// Pause Ads
      [DllImport ("__Internal", EntryPoint="__lorvozaBindAdsPause")]
       private static extern bool __lorvozaBindAdsPause();
	   
		// Resume Ads
      [DllImport ("__Internal", EntryPoint="__lorvozaBindAdsResume")]
       private static extern bool __lorvozaBindAdsResume();
	   
		// Splash screen branding
      [DllImport ("__Internal", EntryPoint="__lorvozaBindSplashCreateBinding")]
       private static extern void __lorvozaBindSplashCreateBinding();
	   
		// Newsletter Signup Display (to Add Newsletter Signup Option)
      [DllImport ("__Internal", EntryPoint="__lorvozaBindNewsletterDisplay")]
       private static extern void __lorvozaBindNewsletterDisplay();
	   
		// Newsletter Signup Response Sent (call after native callbacks)
      [DllImport ("__Internal", EntryPoint="__lorvozaBindNewsletterSent")]
       private static extern void __lorvozaBindNewsletterSent();
	   
		// Was Newsletter Signup Sent?
      [DllImport ("__Internal", EntryPoint="__lorvozaBindNewsletterGetSent")]
       private static extern bool __lorvozaBindNewsletterGetSent();
	   
		// InviteFriend with the OS mail composer
      [DllImport ("__Internal", EntryPoint="__lorvozaBindInviteFriend")]
       private static extern void __lorvozaBindInviteFriend(string subject, string body);
	   
		// InviteFriend was able to complete/success
      [DllImport ("__Internal", EntryPoint="__lorvozaBindInviteFriendFinished")]
       private static extern bool __lorvozaBindInviteFriendFinished();
	   
		// ShowSupport Web
      [DllImport ("__Internal", EntryPoint="__lorvozaShowSupport")]
       private static extern void __lorvozaShowSupport();
	   
		// ShowPrivacyNotice Web
      [DllImport ("__Internal", EntryPoint="__lorvozaShowPrivacyNotice")]
       private static extern void __lorvozaShowPrivacyNotice();
	   
		// ShowTermsOfUse Web
      [DllImport ("__Internal", EntryPoint="__lorvozaShowTerms")]
       private static extern void __lorvozaShowTerms();
	   
		// ReportInAppPurchase(ProductID) to App Store
      [DllImport ("__Internal", EntryPoint="__lorvozaBindReportInAppPurchase")]
       private static extern void __lorvozaBindReportInAppPurchase(string productID);
	   
		// ReportInAppPurchase to App Store (uses default product ID)
      [DllImport ("__Internal", EntryPoint="__lorvozaBindReportInAppDefaultPurchase")]
       public static extern void __lorvozaBindReportInAppDefaultPurchase();
	   
		// LogMainMenuShown
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogMainMenuShown")]
       private static extern void __lorvozaBindLogMainMenuShown();
	   
		// LogRateMainMenuCanceled (tapping no-thanks)
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogRateMainMenuCanceled")]
       private static extern void __lorvozaBindLogRateMainMenuCanceled();
	   
		// LogOptionsShown
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogOptionsShown")]
       private static extern void __lorvozaBindLogOptionsShown();
	   
		// LogPurchaseSuccessful
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogPurchaseSuccessful")]
       private static extern void __lorvozaBindLogPurchaseSuccessful();
	   
		// LogPurchaseSuccessful with IAP
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogPurchaseSuccessfulWithID")]
       private static extern void __lorvozaBindLogPurchaseSuccessfulWithID(string purchaseID);
	   
		// LogPurchaseMainMenuShown
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogPurchaseMainMenuShown")]
       private static extern void __lorvozaBindLogPurchaseMainMenuShown();
	   
		// LogPurchasePayWallShown with in-app purchase ID
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogPurchasePayWallShown")]
       private static extern void __lorvozaBindLogPurchasePayWallShown(string paywallID);
	   
		// LogLevelStart
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogLevelStart")]
       private static extern void __lorvozaBindLogLevelStart(string levelID);
	   
		// LogLevelFinished
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogLevelFinished")]
       private static extern void __lorvozaBindLogLevelFinished(string levelID);
	   
		// LogMiniGameStart
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogMiniGameStart")]
       private static extern void __lorvozaBindLogMiniGameStart(string miniGameID);
	   
		// LogMiniGameSkipped
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogMiniGameSkipped")]
       private static extern void __lorvozaBindLogMiniGameSkipped(string miniGameID);
	   
		// LogMiniGameFinished
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogMiniGameFinished")]
       private static extern void __lorvozaBindLogMiniGameFinished(string miniGameID);
	   
		// LogAchievementEarned
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogAchievementEarned")]
       private static extern void __lorvozaBindLogAchievementEarned(string achievementID);
	   
		// LogTellAFriendTapped
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogTellAFriendTapped")]
       private static extern void __lorvozaBindLogTellAFriendTapped();
	   
		// LogIAPButtonTapped (one of: Buy, Restore, Later or Close)
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogIAPButtonTapped")]
       private static extern void __lorvozaBindLogIAPButtonTapped(int purchaseButton);
	   
		// LogGameCompleted
       [DllImport ("__Internal", EntryPoint="__lorvozaBindLogGameCompleted")]
       private static extern void __lorvozaBindLogGameCompleted();
	     
		// RatingPromptImmediate
       [DllImport ("__Internal", EntryPoint="__lorvozaBindRatingPromptImmediate")]
       private static extern void __lorvozaBindRatingPromptImmediate();
	   
		// RatingSignificantEvent
       [DllImport ("__Internal", EntryPoint="__lorvozaBindRatingSignificantEvent")]
       private static extern void __lorvozaBindRatingSignificantEvent(bool canPromptForRating);
	   
		// IsInitialized true after Start time (UnitySendMessage occurred prior)       
       [DllImport ("__Internal", EntryPoint="__lorvozaBindIsInitialized")]
       private static extern bool __lorvozaBindIsInitialized();
	   
		// Show or Embed the More Games offering
       [DllImport ("__Internal", EntryPoint="__lorvozaBindShowMoreGames")]
       private static extern void __lorvozaBindShowMoreGames();
	   
		// Remove the More Games offering
       [DllImport ("__Internal", EntryPoint="__lorvozaBindRemoveMoreGames")]
       private static extern void __lorvozaBindRemoveMoreGames();
                      
		// We must have a listener available to receive messages from the native iOS system
		public static void ValidateListener() {
			// Unity's == also reports a destroyed object as null, so a destroyed listener is
			// replaced here rather than reused.
			if(s_Listener == null) {
				// Game object is not present, so we must add it
				s_Listener = new GameObject("BigFishiOS");
				// Attaching this class makes its public Notify* methods the targets of native
				// messages.
				s_Listener.AddComponent(typeof(BigFishiOS));
				// Without this, the next scene load would destroy the listener. Messages arriving
				// before another ValidateListener call would then have no receiver.
				DontDestroyOnLoad(s_Listener);
			}
		}
			
                       		
		
        // getCurrentLanguage is one of the device's supported language codes (en, de, fr, etc.)
        public static string getCurrentLanguage()
        {
            // Off device there is no native side, so callers get a fixed usable code.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return _getCurrentLanguage();
            }
            return "en";
        }
       
		/// IsPremiumVersion indicates the application was built as a premium version (ads/incentives disabled)
        public static bool IsPremium
        {
            get
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    return __lorvozaIsPremiumVersion();
                }
                // Off device this always reports a non-premium build.
                return false;
            }
        }

        public static void AdsInitialize(DeviceOrientation orientation, adOrigin origin)
        {
			// This runs before the platform check, so the listener exists on every platform. It
			// must exist before native starts sending messages.
			ValidateListener();
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // 3=LandscapeBoth
                // 2=adOriginTopMiddle; 1 would be adOriginBottomMiddle
                __lorvozaBindAdsInitialize(3, 2);
            }
        }

        public static void AdsStart()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The native bool result is dropped in all Ads* wrappers, so callers get no
                // success signal.
                __lorvozaBindAdsStart();
            }
        }

        public static void AdsStop()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindAdsStop();
            }
        }

        public static void AdsSkip()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindAdsSkip();
            }
        }

        public static void AdsPause()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindAdsPause();
            }
        }

        public static void AdsResume()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindAdsResume();
            }
        }

        public static void SplashCreateBranding()
        {
			// Ensures the listener exists before branding starts. When reached from
			// NotifyColdStart, s_Listener may already be set and this does nothing.
			ValidateListener();
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindSplashCreateBinding();
            }
        }

		
        // NewsletterDisplay, call when the player should be shown the option
        // to subscribe to the Big Fish Games Newsletter
        public static void NewsletterDisplay()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindNewsletterDisplay();
            }
        }

        // Newsletter signup response sent
        public static void NewsletterSent()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindNewsletterSent();
            }
        }

        // Was Newsletter Signup Sent?
        public static bool NewsletterGetSent()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return __lorvozaBindNewsletterGetSent();
            }
            // Off device this always reports "not sent".
            return false;
        }

        // InviteFriend with native OS mail composer
        public static void InviteFriend(string subject, string body)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // Both strings are marshalled to native unchanged; nothing here checks them for
                // null or empty.
                __lorvozaBindInviteFriend(subject, body);
            }
        }

        // Was the last InviteFriend() call from native able to complete/success?
        public static bool InviteFriendFinished()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return __lorvozaBindInviteFriendFinished();
            }
            // Off device the invite is never reported as finished.
            return false;
        }

        // Application's Support Web Page
        public static void ShowSupport()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaShowSupport();
            }
        }

        // Application's Privacy Policy Web Page
        public static void ShowPrivacyPolicy()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaShowPrivacyNotice();
            }
        }

        // Application's Terms of Use Web Page
        public static void ShowTermsOfUse()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaShowTerms();
            }
        }

        /// Reports only the current/last in-app purchase to the App Store
        public static void ReportPurchase(string productID)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The ID is forwarded unchanged. The parameterless overload below calls a
                // different native entry point that uses its own default ID.
                __lorvozaBindReportInAppPurchase(productID);
            }
        }

		/// Reports in-app purchase to the App Store (using the default product ID).
        public static void ReportPurchase()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // This native entry point is also public, so it can be called directly without the
                // platform check.
                __lorvozaBindReportInAppDefaultPurchase();
            }
        }

        public static void LogMainMenuShown()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogMainMenuShown();
            }
        }

        public static void LogRateMainMenuCanceled()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogRateMainMenuCanceled();
            }
        }

        public static void LogOptionsShown()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogOptionsShown();
            }
        }

        public static void LogPurchaseSuccessful()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogPurchaseSuccessful();
            }
        }

        /// <summary>
        /// This overload uses the WithID entry point, and the parameterless one uses the plain one.
        /// Picking the overload picks which native event is logged.
        /// </summary>
        public static void LogPurchaseSuccessful(string purchaseID)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogPurchaseSuccessfulWithID(purchaseID);
            }
        }


        public static void LogPurchaseMainMenuShown()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogPurchaseMainMenuShown();
            }
        }
        public static void LogPurchasePayWallShown(string paywallID)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogPurchasePayWallShown(paywallID);
            }
        }
        public static void LogLevelStart(string levelID)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogLevelStart(levelID);
            }
        }

        public static void LogLevelFinished(string levelID)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogLevelFinished(levelID);
            }
        }

        public static void LogMiniGameStart(string miniGameID)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogMiniGameStart(miniGameID);
            }
        }

        public static void LogMiniGameSkipped(string miniGameID)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogMiniGameSkipped(miniGameID);
            }
        }

        public static void LogMiniGameFinished(string miniGameID)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogMiniGameFinished(miniGameID);
            }
        }

        public static void LogAchievementEarned(string achievementID)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogAchievementEarned(achievementID);
            }
        }

        public static void LogTellAFriendTapped()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogTellAFriendTapped();
            }
        }
        public static void LogIAPButtonTapped(lorvozaPurchaseButton purchaseButton)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The enum value crosses as int, in the range 0 (Buy) to 3 (Close).
                __lorvozaBindLogIAPButtonTapped((int)purchaseButton);
            }
        }

        public static void LogGameCompleted()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindLogGameCompleted();
            }
        }

        // Shows the rating prompt immediately, for instance during the Credits
        // see: RatingSignificantEvent...
        public static void ShowRatingPrompt()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindRatingPromptImmediate();
            }
        }

        // This is a positional event for prompting the user sometime after an event fires,
        // for instance after so many skips, hints, and in-game events have occurred.
        public static void RatingSignificantEvent(bool canPromptForRating)
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The flag is passed through unchanged; whether a prompt appears is left to
                // native.
                __lorvozaBindRatingSignificantEvent(canPromptForRating);
            }
        }
		
		/// true once all Start messages have been sent and the listener is initialized (the default state)
        public static bool IsInitialized()
        {
            // On device this reflects native state. It may be false until native has sent its
            // start messages.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                return __lorvozaBindIsInitialized();
            }
			// Off device nothing is waited on. The listener is still created so Notify* receivers
			// exist, and the call reports initialized.
			ValidateListener();
            return true;
        }

		/// Displays the More Games offering
        public static void ShowMoreGames()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindShowMoreGames();
            }
        }

		/// Removes the More Games offering
        public static void RemoveMoreGames()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                __lorvozaBindRemoveMoreGames();
            }
        }

		// SendMessages will trigger listener events automatically during script execution
	   public void NotifyMainMenu(string s)
	   {
	   
	   }
	
	   /// <summary>
	   /// Native message handler; UnitySendMessage needs a public method taking a single string.
	   /// The argument is ignored. On a cold start it begins splash branding.
	   /// </summary>
	   public void NotifyColdStart(string s)
	   {
            SplashCreateBranding();
	   }
		
	   /// <summary>
	   /// Empty handlers still give the matching message a method of the expected name and
	   /// signature to land on.
	   /// </summary>
	   public void NotifyBrandingComplete(string s)
	   {
	   
	   }
		
	   public void NotifyWarmStart(string s)
	   {
	   
	   }


   }
