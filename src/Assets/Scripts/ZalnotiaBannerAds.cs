using UnityEngine;

public class ZalnotiaBannerAds : MonoBehaviour {

	// sets of advertisements to use
	public Texture[] ads;
	public float adDuration = 10;
	public float timeBetweenAds = 5;
	
	// Slide component that ensures this slides in and out
	public SlideInOut slide;
	
	// Timer used to compute if it's time to change ads
	public Timer timer;
	
	// the last ad selected
	private Texture adTexture;
	private int currentAdIndex = 0;
	
	// time of the next action to perform (like changing ads, or fading ads in/out
	private float nextActionTime = 0;
	
	// Use this for initialization
	void Start () {
		if (!slide) {
			slide = GetComponent(typeof(SlideInOut)) as SlideInOut;
			if (!slide) {
				Debug.LogError("SlideInOut not available for " + name + " ( " + gameObject.name + " ) ");
			}
		}
		
		if (!timer) {
			timer = GetComponent(typeof(Timer)) as Timer;
			if (!timer) {
				Debug.LogError ("Timer not available for " + name + " ( " + gameObject.name + " ) ");
			}
		}
		
		timer.StartTimer();
		
		// choose an initial ad
		currentAdIndex = Random.Range(0, ads.Length);
		// Random.Range with int arguments excludes its upper bound, so the index stays within the
		// array.
		renderer.material.mainTexture = ads[currentAdIndex];
		
		// take a minute to look at this current ad..
		nextActionTime = adDuration + timer.StandardTime();
	}
	
	// Update is called once per frame
	void Update () {
	    
		// let's see if we need to change ads..
		if (timer.StandardTime() >= nextActionTime) {
			// Each expiry toggles the banner. A visible ad slides out and the gap lasts
			// timeBetweenAds. A hidden one is replaced, slides in and stays for adDuration.
			if (slide.IsObjectIn()) {
				slide.SlideOut();
				nextActionTime = timeBetweenAds + timer.StandardTime();
			}
			else {
				GetNextAd();
				slide.SlideIn();
				nextActionTime = adDuration + timer.StandardTime();
			}
		}
	}
	
	private void GetNextAd() {
		currentAdIndex ++;
		// Wraps to the first ad, so with 3 ads the index runs 0, 1, 2, 0.
		if (currentAdIndex >= ads.Length)
			currentAdIndex = 0;
		
		renderer.material.mainTexture = ads[currentAdIndex];
	}
	

}
