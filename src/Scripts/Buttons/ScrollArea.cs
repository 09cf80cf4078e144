/*
 * Turns pointer drags across this mesh into a scroll value t clamped to 0..1. When virtualWindow
 * is set, it also renders a separate scene region through its own orthographic camera into a
 * render texture shown on this mesh. Recast maps each hit's texture coordinate to a pixel on that
 * camera, raycasts into the region and tracks the GuiObject under the pointer, and the input
 * callbacks forward enter, move, press and release to that object. Once a pressed drag moves t
 * past scrollThreshold from its value at press, eatInput stops all forwarding until release. With
 * useMomentum, recent drag deltas are averaged at release and decayed each Update.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// The scroll area is an area in the which uses virtual window techniques. 
/// It's anticipated that you have a box with some paper sticking out one side. 
/// The paper is dragged in order to reveal more of the paper.
/// </summary>
[AddComponentMenu("User Interfaces/Scroll Area")]
public class ScrollArea : GuiObject {

    public bool   horizontal;
    /// <summary>
    /// Change in t per world unit of drag; CalculateScrollRate overwrites it, with a negative sign
    /// for horizontal areas.
    /// </summary>
    public float  scrollRate     = 0.1f;
    /// <summary>
    /// How far t may move from its value at press before the gesture counts as a drag and child
    /// input is cut off.
    /// </summary>
    public float  scrollThreshold = 0.01f;
    /// <summary>
    /// Fraction of the momentum removed each Update; with 0.04 a momentum of 0.5 becomes 0.48 on
    /// the next frame.
    /// </summary>
    public float  scrollVelocityDamper = 0.04f;
    /// <summary>
    /// Raw scroll position, kept even while scrolling is disabled; write through T so the range
    /// clamp and redraw flag apply.
    /// </summary>
    public float  t;

    public float  snapdistance   = 0;

    public RaycastHit lastHit;
    bool          lastPressed;

    public bool         virtualWindow;
    public Camera       virtualWindowCamera;

    public GameObject   virtualWinCamPrefab;

    /// <summary>
    /// Set once a drag passes scrollThreshold and cleared on release; while set, no input is
    /// forwarded to the object under the pointer.
    /// </summary>
    public bool         eatInput;

    /// <summary>
    /// GuiObject inside the virtual window that Recast last found under the pointer.
    /// </summary>
    GuiObject   overObject;
    /// <summary>
    /// T at the moment of the last press, the baseline for the drag threshold.
    /// </summary>
    float       startT;

    /// <summary>
    /// When false, T reads 0 and drags leave t untouched.
    /// </summary>
    bool        scrollEnabled = true;

    bool        lastLandscape;

    GameObject  virtualWindowHolder;

    RenderTargetCamera rtCamera;

    /// <summary>
    /// True from a press forwarded to overObject until the pointer moves to another object or
    /// leaves, so a release counts as a click only on the object that was pressed.
    /// </summary>
    bool sameObject;

    public RenderTargetManager.RenderTargetType renderTargetType = RenderTargetManager.RenderTargetType.k_512x512;

    public ScrollActor cameraActor;

    public bool calculateRateAtStart;

    public bool useMomentum = false;
    bool momentumStarted = false;
    /// <summary>
    /// Created on each press, so OnInputPress must run before moves or releases when useMomentum is
    /// set.
    /// </summary>
    Queue<Vector3> momentumBuffer = null;
    /// <summary>
    /// Number of most recent drag deltas kept for averaging.
    /// </summary>
    public int momentumFramesToPoll = 5;
    /// <summary>
    /// Averaged drag delta per frame at release, decayed each Update.
    /// </summary>
    Vector3 currentMomentum = Vector3.zero;

    /// <summary>
    /// Recast a raycast onto this gui object
    /// </summary>
    /// <param name="hit">The hit position and other details, assuming the raycast hit this object. Otherwise the input
    /// is not filled.</param>
    public override void Recast(ref RaycastHit hit) {
        MeshCollider collider = GetComponent<MeshCollider>();
        Utils.Assert(collider != null, "Scroll Area recasting assumes that there is a mesh collider attached, but there is no mesh collider on " + name + ".");
        
        // The mouse wheel is applied to t directly, bypassing T, so the redraw flag is raised only
        // by the virtual-window branch below.
        t -= Input.GetAxis("Mouse ScrollWheel") * scrollRate;
        t = Mathf.Clamp01(t);

        if (!virtualWindow) {
            return;
        }

        // The render texture is marked for redraw on every recast over a virtual window.
        if (rtCamera) {
            rtCamera.IsDirty = true;
        }

        // During a drag the hovered object is left unchanged.
        if (eatInput) {
            return;
        }

        // Update the position.
        int width = Screen.width;
        int height = Screen.height;

        // Pixel size comes from the render texture when there is one, otherwise from the screen.
        if (virtualWindowCamera.targetTexture) {
            width = virtualWindowCamera.targetTexture.width;
            height= virtualWindowCamera.targetTexture.height;
        }

        // Applies the material's tiling and offset to the hit UV before scaling to pixels; UV 0.5
        // with scale 1 and offset 0 on a 512-wide texture gives x = 256.
        float x = (hit.textureCoord.x * renderer.sharedMaterial.mainTextureScale.x + renderer.sharedMaterial.mainTextureOffset.x) * width;
        float y = (hit.textureCoord.y * renderer.sharedMaterial.mainTextureScale.y + renderer.sharedMaterial.mainTextureOffset.y) * height;

        Vector3 texHit = new Vector3(x, y, virtualWindowCamera.transform.position.z);
        Ray ray = virtualWindowCamera.ScreenPointToRay(texHit);
        RaycastHit[] hits = Physics.RaycastAll(ray);
        // RaycastAll returns hits in no set order, so they are sorted nearest first to let the
        // loop take the closest match.
        System.Array.Sort(hits, (a, b) => a.distance.CompareTo(b.distance));

        GuiObject lookOverObject = null;

        foreach (RaycastHit castHit in hits) {
            int layerMask = 1 << castHit.collider.gameObject.layer;

            // Skips hits on layers the virtual camera doesn't render, so only visible content can
            // be hovered.
            if ((layerMask & virtualWindowCamera.cullingMask) != layerMask) {
                continue;
            }
            lookOverObject = castHit.collider.gameObject.GetComponent( typeof(GuiObject) ) as GuiObject;

            if (lookOverObject == null) {
                continue;
            }

            break;
        }
	
		// A change of hovered object sends leave to the old one and enter to the new one, and
		// clears sameObject so a press on the old object cannot complete as a click on the new
		// one.
		if ( lookOverObject != overObject ) {
            if ((overObject != null) && (!eatInput)) {
                overObject.OnInputLeave();
            }
            if ((lookOverObject) && (!eatInput)) {
                lookOverObject.OnInputEnter(ref hit);
            }
            sameObject = false;
			overObject = lookOverObject;
        }  
        base.Recast(ref hit);
    }

    /// <summary>
    /// Set or get the t value which is on the range 0...1 which indicates where the paper
    /// has been dragged relative to its minimization at the side of the box.
    /// </summary>
    public float T { 
        get {
            // With scrolling disabled the getter reads 0 while the stored t stays put, so
            // re-enabling restores the old position.
            if (!scrollEnabled) {
                return 0;
            }
            return t;
        } set {
            // Clamping here keeps every write through T within 0 to 1, and each write queues a
            // redraw of the virtual window.
            t = Mathf.Clamp01(value);
            IsVirtualWindowDirty = true;
        }
    }

    public bool IsScrollEnabled {
        get {
            return scrollEnabled;
        } set {
            scrollEnabled = value;
        }
    }

    /// <summary>
    /// Gets the camera actor that allows the render to be moved between scroll states.
    /// </summary>
    public ScrollActor CameraActor {
        get {
            return cameraActor;
        }
    }

    /// <summary>
    /// The virtual window will have to be updated when the t value moves. By default this is cached, to update the window the 
    /// the property should be set to true. This value is set back to false.
    /// </summary>
    public bool IsVirtualWindowDirty {
        get {
            // Without a RenderTargetCamera the flag always reads false and writes are ignored.
            if (rtCamera) {
                return rtCamera.IsDirty;
            }
            return false;
        } set {
            if (rtCamera) {
                rtCamera.IsDirty = value;
            }
        }
    }

    /// <summary>
    /// Makes a full run of t from 0 to 1 match a drag over the distance between the actor's start
    /// and end positions, since the ratios cancel to 1 / |start - end| on the scroll axis. Example:
    /// orthographic size 5 gives fullHeight 10, and height 4 with distance 20 gives 0.4 / 2 / 4 =
    /// 0.05 = 1/20. Does nothing without a camera actor.
    /// </summary>
    public void CalculateScrollRate() {
        if (CameraActor != null) {
            if (!horizontal) {
                float fullHeight = CameraActor.camera.orthographicSize * 2;
                float height = renderer.bounds.size.y;
                float heightFullRatio = height / fullHeight;
                float timeDistance = Mathf.Abs(CameraActor.startPos.y - CameraActor.endPos.y) / fullHeight;
                scrollRate = heightFullRatio/timeDistance/height;
            } else {
                float fullWidth = CameraActor.camera.orthographicSize * 2 * CameraActor.camera.aspect;
                float width = renderer.bounds.size.x;
                float widthFullRatio = width / fullWidth;
                float timeDistance = Mathf.Abs(CameraActor.startPos.x - CameraActor.endPos.x) / fullWidth;
                // The negative sign reverses horizontal drag direction relative to vertical.
                scrollRate = -widthFullRatio/timeDistance/width;
            }
        }
    }
    /// <summary>
    /// Called when the user is running around over the object with input.
    /// </summary>
    public override void OnInputMove(ref RaycastHit hit, bool pressed) {
        // Moves go to the hovered child before the scroll logic, unless a drag has already taken
        // the input.
        if ((overObject) && (!eatInput)) {
            overObject.OnInputMove( ref hit, pressed );
        }

        // When disabled, lastHit and lastPressed are not updated either, so re-enabling mid-drag
        // resumes from the older point.
        if (!scrollEnabled) {
            return;
        }

        if (pressed) {

            // A delta needs two pressed moves in a row; the first only records lastHit.
            if (lastPressed) {
                Vector3 last = lastHit.point;
                Vector3 current = hit.point;
                bool increments = false;

                // Only the component on the scroll axis is kept; increments is true when the
                // pointer moved toward lower coordinates.
                if (horizontal) {
                    last.y = 0;
                    current.y = 0;
                    increments = last.x > current.x;
                } else {
                    last.x = 0;
                    current.x = 0;
                    increments = last.y > current.y;
                }

                last.z = 0;
                current.z = 0;

                // The delta is previous minus current, so a vertical drag from y 3 to y 2.5 gives
                // (0, 0.5, 0).
                last = last - current;

                if (useMomentum) {
                    momentumBuffer.Enqueue(last);
                    // Keeps only the newest momentumFramesToPoll deltas.
                    if (momentumBuffer.Count > momentumFramesToPoll) {
                        momentumBuffer.Dequeue();
                    }
                }

                // Motion toward lower coordinates lowers T; a magnitude of 0.5 with scrollRate 0.1
                // lowers T by 0.05.
                if (increments) {
                    T -= last.magnitude * scrollRate;
                } else {
                    T += last.magnitude * scrollRate;
                }

                T = Mathf.Min(1, Mathf.Max(0, T));

                // Past the threshold the child gets a leave and eatInput is set, turning the press
                // into a drag for the rest of the gesture.
                if (Mathf.Abs(startT - T) > scrollThreshold) {
                    if ((overObject) && (!eatInput)) {
                        overObject.OnInputLeave();
                    }
                    eatInput = true;
                }
            } 

            lastHit = hit;
        }
        lastPressed = pressed;
    }

    /// <summary>
    /// Called when the release occurs.
    /// </summary>
    public override void OnInputRelease(bool releasedOverObject) {
        if ((!eatInput) && (overObject != null)) {
            // The child only sees a positive release if it was the one pressed and is still
            // hovered.
            overObject.OnInputRelease(releasedOverObject && (!eatInput) && sameObject);
        }

        // Averages the buffered deltas and empties the buffer: (0,0.3,0), (0,0.2,0) and (0,0.1,0)
        // give (0,0.2,0). An empty buffer starts no momentum.
        if (useMomentum) {
            currentMomentum = Vector3.zero;
            int count = momentumBuffer.Count;
			
            if (count > 0) {
                for (int i = 0; i < count; i++) {
                    currentMomentum += momentumBuffer.Dequeue();
                }

                currentMomentum = currentMomentum / count;
                momentumStarted = true;
            }
        }

        // Reset so the next gesture starts without a stale previous point and can reach children
        // again.
        lastPressed = false;
        eatInput = false;
        base.OnInputRelease(releasedOverObject);
    }

    public override void OnInputPress() {
        // Baseline for the scrollThreshold test in OnInputMove.
        startT = T;

        // Restarting the buffer and zeroing momentum stops any coasting from the previous gesture.
        if (useMomentum) {
            momentumBuffer = new Queue<Vector3>();
            currentMomentum = Vector3.zero;
            momentumStarted = false;
        }

        // A press over a child goes to that child instead of to this object's own handling.
        if (overObject) {
            if (!eatInput) {
                overObject.OnInputPress();
                sameObject = true;
            }
        } else {
            base.OnInputPress();
        }
    }

    public override void OnInputLeave() {
        // Leave and enter go to a hovered child other than this object; otherwise this object
        // handles them itself.
        if ((overObject) && (overObject != this)) {
            if ((!eatInput)) {
                overObject.OnInputLeave();
            }
            sameObject = false;
        } else {
            base.OnInputLeave();
        }
    }

    public override void OnInputEnter(ref RaycastHit hit) {
        if ((overObject) && (overObject != this)) {
            if ((!eatInput)) {
                overObject.OnInputEnter( ref hit );
            }
        } else {
            base.OnInputEnter(ref hit);
        }
    }

    /// <summary>
    /// Gets the common window holder. Use this for visual layout of the contents.
    /// </summary>
    public GameObject VirtualWindowItemHolder {
        get {
            return virtualWindowHolder;
        }
    }

    /// <summary>
    /// Regaining focus or resuming rebuilds a lost render texture, rebinds it to the material, then
    /// queues a redraw.
    /// </summary>
    void OnApplicationFocus(bool focus) {
        if (!virtualWindow) {
            return;
        }
        // Some may have been destroyed. Restore the texture.
        if (virtualWindowCamera.camera.targetTexture == null) {
            virtualWindowCamera.camera.targetTexture = RenderTargetManager.Instance.CreateRenderTarget(renderTargetType);
        }
        // Writing sharedMaterial changes the material for every renderer that uses it.
        renderer.sharedMaterial.mainTexture = virtualWindowCamera.gameObject.camera.targetTexture;
        IsVirtualWindowDirty = true;
    }

    void OnApplicationResume() {
        if (!virtualWindow) {
            return;
        }
        // Some may have been destroyed. Restore the texture.
        if (virtualWindowCamera.camera.targetTexture == null) {
            virtualWindowCamera.camera.targetTexture = RenderTargetManager.Instance.CreateRenderTarget(renderTargetType);
        }
        renderer.sharedMaterial.mainTexture = virtualWindowCamera.gameObject.camera.targetTexture;
        IsVirtualWindowDirty = true;
    }

    /// <summary>
    /// Leaves an existing target texture in place.
    /// </summary>
    public virtual void CreateRenderTarget(Camera camera) {
        Utils.Assert(camera != null, "There is no camera attached to the scroll area");
        if (camera.targetTexture == null) {
            camera.targetTexture = RenderTargetManager.Instance.CreateRenderTarget(renderTargetType);
        }
    }

    /// <summary>
    /// Replaces any earlier camera object rather than adding a second one.
    /// </summary>
    public virtual void CreateCamera() {
        if (virtualWindowCamera) {
            DestroyObject(virtualWindowCamera.gameObject);
        }

        GameObject newCameraObject;

        if (virtualWinCamPrefab) {
            newCameraObject = (GameObject)Instantiate(virtualWinCamPrefab, transform.position, transform.rotation);
        } else {
            // The default camera has a square aspect, is orthographic and clears to transparent
            // white; culling mask 1024 is the single bit for layer 10.
            newCameraObject = new GameObject("Virtual Window Camera for " + gameObject.name);
            Camera cameraObj = newCameraObject.AddComponent<Camera>();
            cameraObj.aspect = 1;
            cameraObj.orthographic = true;
            cameraObj.orthographicSize = 16.7f;
            cameraObj.backgroundColor = new Color(1, 1, 1, 0);
            cameraObj.clearFlags = CameraClearFlags.SolidColor;
            cameraObj.cullingMask = 1024;
            newCameraObject.AddComponent<ScrollActor>();
        }

        virtualWindowCamera = newCameraObject.camera;

        CreateRenderTarget(newCameraObject.camera);

        // Reuses a RenderTargetCamera from the prefab if present; the dirty flag depends on this
        // component.
        rtCamera = newCameraObject.GetComponent<RenderTargetCamera>();

        if (rtCamera == null) {
            rtCamera = newCameraObject.AddComponent<RenderTargetCamera>();
        }

        renderer.sharedMaterial.mainTexture = newCameraObject.camera.targetTexture;
        // The actor gets a back-reference to this area, and CameraActor and CalculateScrollRate
        // depend on it.
        cameraActor = newCameraObject.GetComponent(typeof(ScrollActor)) as ScrollActor;
        if (cameraActor) {
            cameraActor.scrollArea = this;
        }
        // Needs virtualWindowHolder to exist, so Awake creates it first. The camera sits beside
        // the holder, not under this object, so OnDestroy removes both explicitly.
        newCameraObject.transform.parent = virtualWindowHolder.transform.parent;
        lastLandscape = Utils.IsLandscape;
        IsVirtualWindowDirty = true;
    }

    void OnDestroy() {
        if (virtualWindowCamera) {
            DestroyObject(virtualWindowCamera.gameObject);
        }
        if (virtualWindowHolder) {
            DestroyObject(virtualWindowHolder);
        }
    }

    /// <summary>
    /// The camera and texture are built in Awake so they exist before Start may compute the scroll
    /// rate from the camera actor.
    /// </summary>
    void Awake( ) {
        if (virtualWindow) {
            virtualWindowHolder = new GameObject("Virtual Window Holder");
            CreateCamera();
        }
        if (GetComponent<MeshCollider>() == null) {
            Utils.LogError("A mesh collider on the ScrollArea could not be found.");
        }
    }

	void Start() {
		
		if (GuiManager.Instance != null) {
			GuiManager.Instance.SetupGuiGameObject(gameObject);
		}

        if (calculateRateAtStart) {
            CalculateScrollRate();
        }
    }

    /// <summary>
    /// Momentum coasts only after a release with buffered deltas, and stops once its magnitude
    /// falls to 0.015 or less.
    /// </summary>
    void Update() {
        if (useMomentum) {
            
            if (momentumStarted && currentMomentum != Vector3.zero && currentMomentum.magnitude > .015f) {
                // Removing a fixed fraction per frame makes the decay frame-rate dependent: with
                // damper 0.04, a magnitude of 0.2 drops below 0.015 after about 63 frames.
                currentMomentum -= currentMomentum * scrollVelocityDamper;
                bool increments = true;

                // A positive component on the scroll axis lowers T, matching the sign used while
                // dragging.
                if (horizontal) {
                    if (currentMomentum.x > 0) {
                        increments = true;
                    } else {
                        increments = false;
                    }
                } else {
                    if (currentMomentum.y > 0) {
                        increments = true;
                    } else {
                        increments = false;
                    }
                }
                
                if (increments) {
                    T -= currentMomentum.magnitude * scrollRate;
                } else {
                    T += currentMomentum.magnitude * scrollRate;
                }

                T = Mathf.Min(1, Mathf.Max(0, T));
            }
        }
    }
}
