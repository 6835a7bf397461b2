/*
 * Turns a sprite with a BoxCollider into a drag-and-drop tool for a spa and makeup sequence, and
 * the GameObject's name or tag chooses what happens. OnMouseDown records the grip offset and the
 * start position in GameManager.Instance.is_old_position, then gives feedback for that tool.
 * OnMouseDrag moves the object with the pointer and tests it against fixed world-space rectangles,
 * keeping progress in sprite alpha values and GameManager flags. OnMouseUp undoes the press
 * feedback and returns the object to is_old_position. A finished step destroys this component and
 * either starts a named coroutine on SpaScene or re-enables the makeup scroll buttons.
 */
using System;
using UnityEngine;

/// <summary>
/// The OnMouse callbacks need a collider on this object, and several branches also read or switch
/// this BoxCollider directly, so the attribute keeps one present.
/// </summary>
[RequireComponent( typeof (BoxCollider))]
public class Drag : MonoBehaviour {

	/// <summary>
	/// Only its z is read. It supplies the depth passed to ScreenToWorldPoint in both OnMouseDown
	/// and OnMouseDrag, so both conversions use the same plane and the stored offset stays
	/// consistent between them.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the pointer at press time. OnMouseDrag adds it back,
	/// so the object keeps the point where it was grabbed instead of centring on the pointer.
	/// Example: object at (1, 2) and pointer at (0.5, 1.5) give an x,y offset of (0.5, 0.5), so a
	/// pointer later at (0, 0) puts the object at (0.5, 0.5).
	/// </summary>
	private Vector3 offset;

	/// <summary>
	/// Raised with no arguments at press, on every drag callback and at release, before any
	/// name-specific handling. Each raise is skipped when no handler is subscribed, so the class
	/// works with none attached.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	/// <summary>
	/// Object holding the UI ScrollRect. Tools tagged mk switch it off while held, and finished
	/// makeup steps and mk releases switch it back on. It must be assigned in the inspector on
	/// every object whose branch reaches it, or that branch throws.
	/// </summary>
	public GameObject scr;


	/// <summary>
	/// Runs once when a press starts on this object's collider. The offset is computed first, so
	/// OnMouseDrag has it from its first call. is_old_position is overwritten on every press, so
	/// the tool pressed most recently decides where OnMouseUp and the finishing tweens send a tool
	/// back.
	/// </summary>
	void OnMouseDown()
	{
		this.offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Cursor.visible = true;

		if(ActionDownEvent != null){
			this.ActionDownEvent();
		}
		// GameManager keeps a single is_old_position shared by all Drag instances, so the value is
		// only right while one tool is held at a time.
		GameManager.Instance.is_old_position = gameObject.transform.position;
		// The eyebrow tool shrinks to scale 1 over one second while held, and OnMouseUp grows it
		// back to 1.2.
		if(gameObject.transform.name == "eyebrowTool")
		{
			
			iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(1f,1f,1f),"time",1f,
				"easetype",iTween.EaseType.linear));
	
		}
		// While the comb is held, the hand object goes to a fixed point chosen by the first hair
		// flag that is set, checked as b_hair1, b_hair2, b_hair3. If none is set the hand stays
		// where it is. OnMouseUp and a finished comb drop both park the hand at (10, 10).
		if (gameObject.transform.name == "comb") 
		{
			// Press scale is (0.8, 0.8, 0.6). OnMouseUp later replaces it with a looping pulse to
			// 0.6, and a finished drop shrinks the comb to 0.6.
			iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(0.8f,0.8f,0.6f),"time",1f,
				"Easetype",iTween.EaseType.linear));
			if (GameManager.Instance.b_hair1) {
				GameObject.Find ("hand").transform.position = new Vector2 (-0.32f, 1.18f);
			} else if (GameManager.Instance.b_hair2) {
				GameObject.Find ("hand").transform.position = new Vector2 (1.28f, 1.5f);
			} else if (GameManager.Instance.b_hair3) {
				GameObject.Find ("hand").transform.position = new Vector2 (-0.48f, 1.3f);
			}
		}
		// The soap hand point is fixed and does not depend on any flag. OnMouseUp moves the hand
		// to (14, 10), not to the (10, 10) spot the comb uses.
		if (gameObject.transform.name == "Ssoap") {
			GameObject.Find ("hand").transform.position = new Vector2 (-0.79f, 1.25f);
		}
		// The shared spnch clip starts only when it is not already playing, so repeated presses or
		// drag frames do not restart it from the beginning. The same guard appears wherever spnch
		// or show is started below.
		if(gameObject.transform.name == "Ssponge") 
		{
			if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying == false)
				GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
		}
		// Both eye pads show SpaScene.newEyeMask while held, and OnMouseUp swaps them back to
		// SpaScene.eyemask. The sprites are read from the SpaScene component on each press.
		if (gameObject.transform.name == "M1eye") {
			gameObject.GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SpaScene").GetComponent<SpaScene> ().newEyeMask;
		}
		if (gameObject.transform.name == "M2eye") {
			gameObject.GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SpaScene").GetComponent<SpaScene> ().newEyeMask;
		}
		// The four d markers are shown only while the prem tool is held, and OnMouseUp hides them
		// again. A spot finished in OnMouseDrag moves its marker to (10, 10), so it no longer
		// shows at its spot on later presses.
		if (gameObject.transform.name == "prem") {
			GameObject.Find ("d1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("d2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("d3").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("d4").GetComponent<SpriteRenderer> ().enabled = true;
		}
		// These shower tools expect a ParticleSystem on child 0. It plays from the press, and
		// OnMouseUp or a finished shower drag stops it.
		if (gameObject.transform.name == "sho") {
			gameObject.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
		}
		// hairsho also starts the show clip behind the same not-playing guard. OnMouseUp stops
		// both the clip and the particles.
		if (gameObject.transform.name == "hairsho") {
			if(GameObject.Find("show").GetComponent<AudioSource>().isPlaying == false)
				GameObject.Find ("show").GetComponent<AudioSource> ().Play ();
			gameObject.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
		}
		if (gameObject.transform.name == "sho1") {
			gameObject.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Play ();
		}
		// Towels show SpaScene.NewTowl while held and are set back to SpaScene.towel in OnMouseUp.
		if (gameObject.transform.name == "towal") {
			gameObject.GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SpaScene").GetComponent<SpaScene> ().NewTowl;
		}
		// Shtowal swaps sprites like the other towels and also starts spnch; its release handling
		// is in OnMouseUp.
		if (gameObject.transform.name == "Shtowal") {
			gameObject.GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SpaScene").GetComponent<SpaScene> ().NewTowl;
			if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying ==false)
				GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
		}
		if (gameObject.transform.name == "towal1") {
			gameObject.GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SpaScene").GetComponent<SpaScene> ().NewTowl;
		}

		// Any mk-tagged tool turns the ScrollRect off for the duration of the press. OnMouseUp
		// turns it back on, and finished makeup steps also turn it on because OnMouseUp does not
		// run for them after the destroy.
		if (gameObject.transform.tag == "mk") {
			scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = false;
		}
		// The eyeshade tool turns to -90 degrees in 0.1 s while held. It is turned back to 0 on
		// release and when the step finishes.
		if (gameObject.transform.name == "eyeshadeTool") {
			iTween.RotateTo (gameObject, iTween.Hash ("z", -90f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		}
		// drpSnd plays on every press whatever the name, after all the name-specific handling.
		GameObject.Find ("drpSnd").GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Called every frame while a press that began on this collider is held. The object is moved
	/// first, so every rectangle test below reads this frame's position. Each block is chosen by
	/// name, so only one block can apply. All tests use strict inequalities on world position, so a
	/// point exactly on an edge counts as outside. Progress moves 0.005 alpha per call rather than
	/// per second, so how long a step takes depends on frame rate.
	/// </summary>
	void OnMouseDrag()
	{

		// Uses the same depth as OnMouseDown so the offset computed there lines up with this
		// conversion.
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		// Raised after the position update, so handlers see where the object is this frame.
		if(ActionMoveEvent != null){
			this.ActionMoveEvent();
		}

		// One frame inside x (-2.89, -1.54), y (0.58, 2.89) finishes the soap step. Dragging
		// stops, the object goes to a fixed localPosition in parent space (unlike the world-space
		// test), and SpaScene's shampoWork coroutine starts.
		if (gameObject.transform.name == "Ssoap") {
			if (gameObject.transform.position.x > -2.89f && gameObject.transform.position.x < -1.54f &&
				gameObject.transform.position.y > 0.58f && gameObject.transform.position.y < 2.89f) {
				// Destroy takes effect at the end of the frame, so the rest of this call still
				// runs. After that this component gets no more mouse messages, so OnMouseUp's snap
				// back to is_old_position no longer applies and the position set here stays.
				Destroy (gameObject.GetComponent<Drag> ());
				gameObject.transform.localPosition = new Vector2 (-1.96f, 6f);
				// StartCoroutine with a string looks up a method of exactly that name on SpaScene.
				// Renaming the coroutine there breaks this step at run time with no compile error,
				// and the same holds for every named coroutine below.
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine("shampoWork");
			}

		}
		// The plain soap uses its own rectangle, x (-0.2, 1.02), y (-0.11, 2.09), and is placed at
		// a fixed local point before SoapWork starts.
		if (gameObject.transform.name == "soap") {
			if (gameObject.transform.position.x > -0.2f && gameObject.transform.position.x < 1.02f &&
				gameObject.transform.position.y > -0.11f && gameObject.transform.position.y < 2.09f) {
				Destroy (gameObject.GetComponent<Drag> ());
				gameObject.transform.localPosition = new Vector2 (7.699f, 4.88f);
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine("SoapWork");
			}
		}
		// Every drag call inside the face rectangle x (-1.88, 1.17), y (-1.38, 2.39) adds 0.005
		// alpha to bubble and takes 0.005 from drop and drop1. The finish test is alpha above 1.
		// Starting from alpha 0, that takes about 201 calls (201 × 0.005 ≈ 1.005). Leaving the
		// rectangle pauses progress without losing it.
		if (gameObject.transform.name == "sponge") {
			if (gameObject.transform.position.x > -1.88f && gameObject.transform.position.x < 1.17f &&
				gameObject.transform.position.y > -1.38f && gameObject.transform.position.y < 2.39f) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				// Each write rebuilds the colour as white with the new alpha, so any tint set
				// elsewhere on these sprites is replaced on the first frame of scrubbing.
				GameObject.Find ("bubble").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("bubble").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("drop").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("drop").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				GameObject.Find ("drop1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("drop1").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				// Alpha is compared against 1 without clamping, so the test relies on the value
				// being allowed to pass 1.
				if (GameObject.Find ("bubble").GetComponent<SpriteRenderer> ().color.a > 1) {
					// The sound is stopped here because OnMouseUp, which stops spnch for tagged
					// tools, will not run for this component once it is destroyed.
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					Destroy (gameObject.GetComponent<Drag> ());
					GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine ("SponegeWork");
					
				}
			}
		}
		// The first shower works in the opposite direction over the same face rectangle. bubble
		// and dart fade out and waterDrops fades in. It finishes when bubble's alpha drops below
		// 0; from a full alpha of 1 that is about 201 calls.
		if (gameObject.transform.name == "sho") {
			if (gameObject.transform.position.x > -1.88f && gameObject.transform.position.x < 1.17f &&
				gameObject.transform.position.y > -1.38f && gameObject.transform.position.y < 2.39f) {
				if(GameObject.Find("show").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("show").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("bubble").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("bubble").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				GameObject.Find ("dart").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("dart").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				GameObject.Find ("waterDrops").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("waterDrops").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				if (GameObject.Find ("bubble").GetComponent<SpriteRenderer> ().color.a <0) {
					// Particles and the show clip are stopped here, before the destroy, because
					// OnMouseUp would normally stop them and will not run after it.
					gameObject.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Stop ();
					GameObject.Find ("show").GetComponent<AudioSource> ().Stop ();
					Destroy (gameObject.GetComponent<Drag> ());
					GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine ("Shower1Work");
				}
			}
		}
		// Drying fades waterDrops out over the face rectangle. The step finishes when its alpha
		// goes below 0 and starts towelWork.
		if (gameObject.transform.name == "towal") {
			if (gameObject.transform.position.x > -1.88f && gameObject.transform.position.x < 1.17f &&
				gameObject.transform.position.y > -1.38f && gameObject.transform.position.y < 2.39f) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("waterDrops").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("waterDrops").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("waterDrops").GetComponent<SpriteRenderer> ().color.a < 0) {
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					Destroy (gameObject.GetComponent<Drag> ());
					GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine("towelWork");
				}
			}
		}
		// The mask brush fades the mask sprite in over the face rectangle. It finishes when alpha
		// passes 1 and starts MaskWork.
		if (gameObject.transform.name == "mask brush") {
			if (gameObject.transform.position.x > -1.88f && gameObject.transform.position.x < 1.17f &&
				gameObject.transform.position.y > -1.38f && gameObject.transform.position.y < 2.39f) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("mask").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("mask").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				if (GameObject.Find ("mask").GetComponent<SpriteRenderer> ().color.a > 1) {
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					Destroy (gameObject.GetComponent<Drag> ());
					GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine("MaskWork");
				}
			}
		}
		// Dropping M1eye inside x (-0.15, 1.00), y (0.26, 1.46) places it at a fixed local point
		// and passes the next step to M2eye. M2eye starts a looping 1.2 scale pulse and its
		// BoxCollider is switched on.
		if (gameObject.transform.name == "M1eye") {
			if (gameObject.transform.position.x > -0.15f && gameObject.transform.position.x < 1.00f &&
				gameObject.transform.position.y > 0.26f && gameObject.transform.position.y < 1.46f) {
				Destroy (gameObject.GetComponent<Drag> ());
				// The object is placed by localPosition, in parent space, while the rectangle
				// above is in world space, so the two sets of numbers are not comparable.
				gameObject.transform.localPosition = new Vector2 (20.851f, 4.701f);
				iTween.ScaleTo (GameObject.Find("M1eye"), iTween.Hash ("scale",new Vector3(1f,1f,1f),"time",1f,
					"easetype",iTween.EaseType.linear));
				iTween.ScaleTo (GameObject.Find("M2eye"), iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),"time",1f,
					"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				// Turning on M2eye's collider here is what lets M2eye receive its own mouse
				// callbacks from this point on.
				GameObject.Find ("M2eye").GetComponent<BoxCollider> ().enabled = true;

				// The p particles, the gudPart clip and SpaScene.app_Snd_play together make the
				// success feedback repeated for every finished placement and spot below.
				GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().app_Snd_play ();
			}
		}
		// M2eye uses the mirrored rectangle x (-1.71, -0.46) with the same y band as M1eye. After
		// placement it plays the success feedback, starts a one-second scale to 1 on itself, and
		// starts M2EyeWork.
		if (gameObject.transform.name == "M2eye") {
			if (gameObject.transform.position.x > -1.71f && gameObject.transform.position.x < -0.46f &&
				gameObject.transform.position.y > 0.26f && gameObject.transform.position.y < 1.46f) {
				Destroy(gameObject.GetComponent<Drag>());
				gameObject.transform.localPosition = new Vector2 (19.248f, 4.701f);
				GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().app_Snd_play ();
				iTween.ScaleTo (GameObject.Find("M2eye"), iTween.Hash ("scale",new Vector3(1f,1f,1f),"time",1f,
					"easetype",iTween.EaseType.linear));
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine("M2EyeWork");

			}
		}
		// The second shower fades the mask out and waterDrops in over the face rectangle, and
		// finishes when the mask's alpha goes below 0.
		if (gameObject.transform.name == "sho1") {
			if (gameObject.transform.position.x > -1.88f && gameObject.transform.position.x < 1.17f &&
				gameObject.transform.position.y > -1.38f && gameObject.transform.position.y < 2.39f) {
				if(GameObject.Find("show").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("show").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("mask").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("mask").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				GameObject.Find ("waterDrops").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("waterDrops").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				if (GameObject.Find ("mask").GetComponent<SpriteRenderer> ().color.a <0) {
					GameObject.Find ("show").GetComponent<AudioSource> ().Stop ();
					// The show clip and child 0 particles are stopped before the destroy, since
					// OnMouseUp will not do it for this component afterwards.
					gameObject.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Stop ();
					Destroy (gameObject.GetComponent<Drag> ());
					GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine ("Shower2Work");
				}
			}
		}
		// Same as the first towel, with towel1Work as the next step.
		if (gameObject.transform.name == "towal1") {
			if (gameObject.transform.position.x > -1.88f && gameObject.transform.position.x < 1.17f &&
				gameObject.transform.position.y > -1.38f && gameObject.transform.position.y < 2.39f) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("waterDrops").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("waterDrops").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("waterDrops").GetComponent<SpriteRenderer> ().color.a < 0) {
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					Destroy (gameObject.GetComponent<Drag> ());
					GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine("towel1Work");
				}
			}
		}
		// Four small rectangles each fade one spot sprite, p1 to p4, while the tool is over it.
		// When a spot's alpha drops below 0, its GameManager flag is set once, its d marker moves
		// to (10, 10), and success feedback plays. The tool finishes only on the frame that sets
		// the last of the four flags, in any order.
		if (gameObject.transform.name == "prem") {
			if (gameObject.transform.position.x > -0.23f && gameObject.transform.position.x < 0.356f &&
				gameObject.transform.position.y > 0.79f && gameObject.transform.position.y < 1.421f) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("p1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("p1").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				// The flag test makes the feedback fire once per spot. The spot's alpha keeps
				// falling below 0 on later frames, but the flag is already true.
				if (GameObject.Find ("p1").GetComponent<SpriteRenderer> ().color.a < 0 && GameManager.Instance.p1 == false) {
					GameManager.Instance.p1 = true;
					// Moving the marker to (10, 10) takes it away from the spot. OnMouseUp still
					// toggles its renderer off on release.
					GameObject.Find ("d1").transform.position = new Vector2 (10, 10);
								
								GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
								GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
								GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
								GameObject.Find ("SpaScene").GetComponent<SpaScene> ().app_Snd_play ();
					// Example: with p2, p3 and p4 already true, finishing p1 here passes this
					// test. A spot finished earlier fails it, and the tool stays draggable. This
					// class never resets p1 to p4.
					if (GameManager.Instance.p1 == true &&
						GameManager.Instance.p2 == true &&
						GameManager.Instance.p3 == true &&
						GameManager.Instance.p4 == true) {
						        Destroy (gameObject.GetComponent<Drag> ());
								// Once finished, the tool shrinks to 0.5 and tweens to
								// is_old_position. This replaces the OnMouseUp snap back, which no
								// longer runs for a destroyed component.
								iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 1f), "time", 1f,
									"easetype", iTween.EaseType.linear));
								iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position, "time", 1f,
									"Easetype", iTween.EaseType.easeInOutBack));
								// edRem becomes the next tool. It pulses and gets its collider
								// switched on, so it can now receive mouse callbacks.
								iTween.ScaleTo (GameObject.Find ("edRem"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1f), "time", 1f,
									"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
								GameObject.Find ("edRem").GetComponent<BoxCollider> ().enabled = true;
								Debug.Log ("done");
					}
				}
			}
			// The p2 spot's rectangle is x (-0.933, -0.293), y (-0.833, -0.067). Here the feedback
			// comes before the flag is set, but the four-flag test reads the flag right after it,
			// so the outcome is the same as for p1.
			if (gameObject.transform.position.x > -0.933f && gameObject.transform.position.x < -0.293f &&
				gameObject.transform.position.y > -0.833f && gameObject.transform.position.y < -0.067f) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("p2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("p2").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				
				if (GameObject.Find ("p2").GetComponent<SpriteRenderer> ().color.a < 0 && GameManager.Instance.p2 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("SpaScene").GetComponent<SpaScene> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					// Same marker parking as for d1, done before the flag is set in this block.
					GameObject.Find ("d2").transform.position = new Vector2 (10, 10);
					GameManager.Instance.p2 = true;
					if (GameManager.Instance.p1 == true &&
						GameManager.Instance.p2 == true &&
						GameManager.Instance.p3 == true &&
						GameManager.Instance.p4 == true) {
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position, "time", 1f,
							"Easetype", iTween.EaseType.easeInOutBack));
						iTween.ScaleTo (GameObject.Find ("edRem"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1f), "time", 1f,
							"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
						GameObject.Find ("edRem").GetComponent<BoxCollider> ().enabled = true;
						Debug.Log ("done");
					}
				}
			}
			// The p3 spot's rectangle is x (0.59, 1.311), y (-0.608, 0.041). The spot rectangles
			// do not overlap, so at most one spot fades per frame.
			if (gameObject.transform.position.x > 0.59f && gameObject.transform.position.x < 1.311f &&
				gameObject.transform.position.y > -0.608f && gameObject.transform.position.y < 0.041f) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("p3").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("p3").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("p3").GetComponent<SpriteRenderer> ().color.a < 0 && GameManager.Instance.p3 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("SpaScene").GetComponent<SpaScene> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					// Parks d3 away from its spot, as for the other markers.
					GameObject.Find ("d3").transform.position = new Vector2 (10, 10);
					GameManager.Instance.p3 = true;
					if (GameManager.Instance.p1 == true &&
						GameManager.Instance.p2 == true &&
						GameManager.Instance.p3 == true &&
						GameManager.Instance.p4 == true) {
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position, "time", 1f,
							"Easetype", iTween.EaseType.easeInOutBack));
						iTween.ScaleTo (GameObject.Find ("edRem"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1f), "time", 1f,
							"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
						GameObject.Find ("edRem").GetComponent<BoxCollider> ().enabled = true;
						Debug.Log ("done");
					}
				}
			}
			// The p4 spot's rectangle is x (-0.203, 0.482), y (-1.356, -0.671). The flag is set
			// before the feedback, and the finishing block matches the other spots.
			if (gameObject.transform.position.x > -0.203f && gameObject.transform.position.x < 0.482f &&
				gameObject.transform.position.y > -1.356f && gameObject.transform.position.y < -0.671f) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("p4").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("p4").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("p4").GetComponent<SpriteRenderer> ().color.a < 0 && GameManager.Instance.p4 == false) {
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.p4 = true;
					GameObject.Find ("d4").transform.position = new Vector2 (10, 10);
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("SpaScene").GetComponent<SpaScene> ().app_Snd_play ();
					if (GameManager.Instance.p1 == true &&
						GameManager.Instance.p2 == true &&
						GameManager.Instance.p3 == true &&
						GameManager.Instance.p4 == true) {
						Destroy (gameObject.GetComponent<Drag> ());
						// Log output only; the finishing tween and edRem set-up follow as in the
						// other spots.
						Debug.Log ("done");
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.5f, 0.5f, 1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position, "time", 1f,
							"Easetype", iTween.EaseType.easeInOutBack));
						iTween.ScaleTo (GameObject.Find ("edRem"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 1f), "time", 1f,
							"easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
						GameObject.Find ("edRem").GetComponent<BoxCollider> ().enabled = true;
					}
				}
			}
		}
		// Dropping edRem in the same rectangle M1eye uses hides edRem and eye darkk (1) and shows
		// edd2. It then makes edRem1 the next tool by pulsing it and turning on its collider.
		if (gameObject.transform.name == "edRem") {
			if (gameObject.transform.position.x > -0.15f && gameObject.transform.position.x < 1.00f &&
				gameObject.transform.position.y > 0.26f && gameObject.transform.position.y < 1.46f) {
				Destroy (gameObject.GetComponent<Drag> ());
				// SetActive(false) on this object does not stop the rest of this call.
				// GameObject.Find only returns active objects, so eye darkk (1) and edRem1 must
				// still be active when these lookups run.
				gameObject.SetActive (false);
				GameObject.Find ("eye darkk (1)").SetActive (false);
				GameObject.Find ("edd2").GetComponent<SpriteRenderer>().enabled = true;
				iTween.ScaleTo (GameObject.Find("edRem1"), iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),"time",1f,
					"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
				GameObject.Find ("edRem1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().app_Snd_play ();
			}
		}
		// edRem1 uses the mirrored rectangle x (-1.71, -0.46). It hides eye darkk (2), shows edd1,
		// deactivates itself, plays success feedback and starts edRem1work.
		if (gameObject.transform.name == "edRem1") {
			if (gameObject.transform.position.x > -1.71f && gameObject.transform.position.x < -0.46f &&
				gameObject.transform.position.y > 0.26f && gameObject.transform.position.y < 1.46f) {
				GameObject.Find ("eye darkk (2)").SetActive (false);
				GameObject.Find ("edd1").GetComponent<SpriteRenderer>().enabled = true;
				gameObject.SetActive (false);
				Destroy (gameObject.GetComponent<Drag> ());
				GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().app_Snd_play ();
				// The SpaScene object must still be active at this point, since it is found by
				// name again for each of these calls.
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine("edRem1work");
			}
		}
		// Cheek colouring switches between two looks using GameManager.Instance.i_cheek1. With 1,
		// each cheek rectangle fades a cheek1_ sprite in and the matching cheek2_ sprite out,
		// setting cheek1 on the left and cheek2 on the right. With 2 the sprite roles swap, and
		// the flags are cheek4 on the left and cheek3 on the right. Any other value matches no
		// branch, and the drag only moves the tool.
		if (gameObject.transform.name == "cheksTool") {
			if (gameObject.transform.position.x > -1.59f && gameObject.transform.position.x < -0.47f &&
				gameObject.transform.position.y > -1.00f && gameObject.transform.position.y < 1.0f && GameManager.Instance.i_cheek1 == 1) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("cheek1_1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("cheek1_1").GetComponent<SpriteRenderer> ().color.a + 0.005f);

				GameObject.Find ("cheek2_1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("cheek2_1").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				// The flag test makes the success feedback fire once per side even though alpha
				// keeps rising on later frames inside the rectangle.
				if (GameObject.Find ("cheek1_1").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.cheek1 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.cheek1 = true;
					// When both sides are done, the tool stops being draggable and tweens home.
					// b_cheeksDn is set, both flags are cleared, and i_cheek1 flips to 2, so the
					// next cheek session applies the other look.
					if (GameManager.Instance.cheek1 == true && GameManager.Instance.cheek2 == true) {
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position",GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						Debug.Log ("done");
						GameManager.Instance.b_cheeksDn = true;
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.cheek1 = false;
						GameManager.Instance.cheek2 = false;
						GameManager.Instance.i_cheek1 = 2;
						// Indices 1 to 5 of makeupscript.scrolBtn get their colliders back. Index
						// 0 is not touched, and the array needs at least six entries or this
						// throws.
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
					}
				}
			}
			else if (gameObject.transform.position.x > 0.14f && gameObject.transform.position.x < 1.11f &&
				gameObject.transform.position.y > -1.00f && gameObject.transform.position.y < 1.0f&& GameManager.Instance.i_cheek1 == 1) {
				// The right cheek rectangle x (0.14, 1.11) shares the y band (-1.00, 1.00) with
				// the left one. The x ranges do not overlap, so only one side advances per frame.
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				// Its cheek1_2 sprite rises while cheek2_2 falls, so each side shows only one look
				// as the alphas cross.
				GameObject.Find ("cheek1_2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("cheek1_2").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("cheek2_2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("cheek2_2").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("cheek1_2").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.cheek2 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.cheek2 = true;
					if (GameManager.Instance.cheek1 == true && GameManager.Instance.cheek2 == true) {
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position",GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.cheek1 = false;
						GameManager.Instance.cheek2 = false;
						GameManager.Instance.b_cheeksDn = true;
						GameManager.Instance.i_cheek1 = 2;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
					}
				}
			}

			else if (gameObject.transform.position.x > -1.59f && gameObject.transform.position.x < -0.47f &&
				gameObject.transform.position.y > -1.00f && gameObject.transform.position.y < 1.0f && GameManager.Instance.i_cheek1 == 2) {
				// Second look, left cheek: cheek2_1 fades in and cheek1_1 out, guarded by cheek4.
				// Finishing this look flips i_cheek1 back to 1 and clears cheek3 and cheek4.
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("cheek2_1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("cheek2_1").GetComponent<SpriteRenderer> ().color.a + 0.005f);

				GameObject.Find ("cheek1_1").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("cheek1_1").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("cheek2_1").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.cheek4 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.cheek4 = true;
					Debug.Log ("1");
					if (GameManager.Instance.cheek3 == true && GameManager.Instance.cheek4 == true) {
						Destroy (gameObject.GetComponent<Drag> ());
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position",GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						Debug.Log ("done");
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.b_cheeksDn = true;
						GameManager.Instance.cheek3 = false;
						GameManager.Instance.cheek4 = false;
						GameManager.Instance.i_cheek1 = 1;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
					}
				}
			}
			else if (gameObject.transform.position.x > 0.14f && gameObject.transform.position.x < 1.11f &&
				gameObject.transform.position.y > -1.00f && gameObject.transform.position.y < 1.0f && GameManager.Instance.i_cheek1 == 2) {
				// Second look, right cheek: cheek2_2 fades in and cheek1_2 out, guarded by cheek3.
				// The same pair test as the left side ends the step.
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("cheek2_2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("cheek2_2").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("cheek1_2").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("cheek1_2").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("cheek2_2").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.cheek3 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					Debug.Log ("2");
					GameManager.Instance.cheek3 = true;
					if (GameManager.Instance.cheek3 == true && GameManager.Instance.cheek4 == true) {
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position",GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.cheek3 = false;
						GameManager.Instance.b_cheeksDn = true;
						GameManager.Instance.cheek4 = false;
						GameManager.Instance.i_cheek1 = 1;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
					}
				}
			}
		}
		// Eyeshade follows the cheek pattern with i_eyeshade1 choosing the phase. The rectangles
		// are x (-0.03, 1.24) on one side and x (-1.67, -0.48) on the other, both with y (-0.46,
		// 0.61). Phase 1 raises eyeLashes (1) and (2) and lowers (3) and (4); phase 2 does the
		// opposite. Both phases use eyeshade1 for the first rectangle and eyeshade2 for the
		// second.
		if (gameObject.transform.name == "eyeshadeTool") {
			if (gameObject.transform.position.x > -0.03f && gameObject.transform.position.x < 1.24f &&
				gameObject.transform.position.y > -0.46f && gameObject.transform.position.y < 0.61f && GameManager.Instance.i_eyeshade1 == 1) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				Debug.Log ("working 1");
				GameObject.Find ("eyeLashes (1)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeLashes (1)").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("eyeLashes (3)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeLashes (3)").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				// The flag is set once per side, so feedback does not repeat while the tool stays
				// over a finished side.
				if (GameObject.Find ("eyeLashes (1)").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.eyeshade1 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.eyeshade1 = true;
					// When both sides are done, the tool is disabled and tweened home.
					// b_eyelashesDn is set, i_eyeshade1 moves to the other phase, the scroll
					// buttons and ScrollRect come back, and both flags are cleared.
					if (GameManager.Instance.eyeshade1 == true && GameManager.Instance.eyeshade2 == true) {
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						// Rotating back to 0 undoes the -90 from OnMouseDown. OnMouseUp, which
						// also does this, will not run after the destroy.
						iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						Debug.Log ("done");
						GameManager.Instance.b_eyelashesDn = true;
						GameManager.Instance.i_eyeshade1 = 2;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.eyeshade1 = false;
						GameManager.Instance.eyeshade2 = false;
					}
				}
			}
			else if (gameObject.transform.position.x > -1.67f && gameObject.transform.position.x < -0.48f &&
				gameObject.transform.position.y > -0.46f && gameObject.transform.position.y < 0.61f && GameManager.Instance.i_eyeshade1 == 1) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				Debug.Log ("working 2");
				// The second rectangle of phase 1 raises eyeLashes (2) and lowers (4), guarded by
				// eyeshade2.
				GameObject.Find ("eyeLashes (2)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeLashes (2)").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("eyeLashes (4)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeLashes (4)").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("eyeLashes (2)").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.eyeshade2 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.eyeshade2 = true;
					if (GameManager.Instance.eyeshade1 == true && GameManager.Instance.eyeshade2 == true) {
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));

						iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						GameManager.Instance.b_eyelashesDn = true;
						GameManager.Instance.i_eyeshade1 = 2;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.eyeshade1 = false;
						GameManager.Instance.eyeshade2 = false;
					}
				}
			}
			else if (gameObject.transform.position.x > -0.03f && gameObject.transform.position.x < 1.24f &&
				gameObject.transform.position.y > -0.46f && gameObject.transform.position.y < 0.61f && GameManager.Instance.i_eyeshade1 == 2) {
				// Phase 2, first rectangle: eyeLashes (3) rises and (1) falls, guarded by
				// eyeshade1. Finishing the pair sets i_eyeshade1 back to 1.
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				Debug.Log ("working 3");
				GameObject.Find ("eyeLashes (3)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeLashes (3)").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("eyeLashes (1)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeLashes (1)").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("eyeLashes (3)").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.eyeshade1 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.eyeshade1 = true;
					Debug.Log ("1");
					if (GameManager.Instance.eyeshade1 == true && GameManager.Instance.eyeshade2 == true) {
						Destroy (gameObject.GetComponent<Drag> ());
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						Debug.Log ("done");
						GameManager.Instance.b_eyelashesDn = true;
						GameManager.Instance.i_eyeshade1 = 1;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.eyeshade1 = false;
						GameManager.Instance.eyeshade2 = false;
					}
				}
			}
			else if (gameObject.transform.position.x > -1.67f && gameObject.transform.position.x < -0.48f &&
				gameObject.transform.position.y > -0.46f && gameObject.transform.position.y < 0.61f && GameManager.Instance.i_eyeshade1 == 2) {
				// Phase 2, second rectangle: eyeLashes (4) rises and (2) falls, guarded by
				// eyeshade2.
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				Debug.Log ("working 1");
				GameObject.Find ("eyeLashes (4)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeLashes (4)").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("eyeLashes (2)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeLashes (2)").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("eyeLashes (4)").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.eyeshade2 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					Debug.Log ("2");
					GameManager.Instance.eyeshade2 = true;
					if (GameManager.Instance.eyeshade1 == true && GameManager.Instance.eyeshade2 == true) {
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
						iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(1f,1f,1f),"time",1f,
							"easetype",iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						GameManager.Instance.b_eyelashesDn = true;
						GameManager.Instance.i_eyeshade1 = 1;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.eyeshade1 = false;
						GameManager.Instance.eyeshade2 = false;
					}
				}
			}
		}
		// Lips have a single rectangle, x (-0.67, 0.71), y (-1.54, -0.93), so one side finishes
		// the whole step. In phase 1 (i_lip1 == 1) lips (1) rises and lips (2) falls, and alpha
		// above 1 ends the tool and flips i_lip1 to 2. Phase 2 does the reverse and flips it back
		// to 1.
		if (gameObject.transform.name == "lipsTool") {
			if (gameObject.transform.position.x > -0.67f && gameObject.transform.position.x < 0.71f &&
				gameObject.transform.position.y > -1.54f && gameObject.transform.position.y < -0.93f && GameManager.Instance.i_lip1 == 1) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("lips (1)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("lips (1)").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("lips (2)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("lips (2)").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("lips (1)").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.lip1 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.lip1 = true;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
					Destroy (gameObject.GetComponent<Drag> ());
					iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(1f,1f,1f),"time",1f,
						"easetype",iTween.EaseType.linear));
					GameManager.Instance.b_lipsDn = true;
					iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f,
						"Easetype",iTween.EaseType.easeInOutBack));
					Debug.Log ("done");
					GameManager.Instance.i_lip1 = 2;
					for(int i=1;i<6;i++){
						GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
					}
					scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
					// lip1 and lip2 are cleared in the same block that set them, so each holds
					// true only for the rest of this call.
					GameManager.Instance.lip1 = false;
					GameManager.Instance.lip2 = false;
				}
			}
			else if (gameObject.transform.position.x > -0.67f && gameObject.transform.position.x < 0.71f &&
				gameObject.transform.position.y > -1.54f && gameObject.transform.position.y < -0.93f&& GameManager.Instance.i_lip1 == 2) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				// Phase 2 swaps which lips sprite rises, so each use alternates between the two
				// looks.
				GameObject.Find ("lips (2)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("lips (2)").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("lips (1)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("lips (1)").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("lips (2)").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.lip2 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.lip2 = true;
					gameObject.GetComponent<BoxCollider> ().enabled = false;
					Destroy (gameObject.GetComponent<Drag> ());
					iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(1f,1f,1f),"time",1f,
						"easetype",iTween.EaseType.linear));
					iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f,
						"Easetype",iTween.EaseType.easeInOutBack));
					GameManager.Instance.b_lipsDn = true;
					GameManager.Instance.i_lip1 = 1;
					for(int i=1;i<6;i++){
						GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
					}
					scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
					GameManager.Instance.lip1 = false;
					GameManager.Instance.lip2 = false;
				}
			}
		}
		// Eyebrows follow the same two-phase pattern with i_eyebrow1. The rectangles are x (-1.70,
		// -0.35) and x (0, 1.35), both with y (-0.46, 0.61). In phase 1 the first raises eyeBrow
		// and lowers eyeBrow (4), guarded by eyebrow1, and the second raises eyeBrow (3) and
		// lowers eyeBrow (1), guarded by eyebrow2. Phase 2 swaps each pair.
		if (gameObject.transform.name == "eyebrowTool") {
			if (gameObject.transform.position.x > -1.70f && gameObject.transform.position.x < -0.35f &&
				gameObject.transform.position.y > -0.46f && gameObject.transform.position.y < 0.61f && GameManager.Instance.i_eyebrow1 == 1) {
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("eyeBrow (4)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeBrow (4)").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				GameObject.Find ("eyeBrow").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeBrow").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				if (GameObject.Find ("eyeBrow").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.eyebrow1 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.eyebrow1 = true;

					// When both flags are true, the tool is disabled and sent home, b_eyebrowDn is
					// set, i_eyebrow1 flips, and the flags are cleared for the next session.
					if (GameManager.Instance.eyebrow1 == true && GameManager.Instance.eyebrow2 == true) {
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						// The 0-degree rotation matches the reset the other finished tools use.
						// OnMouseUp separately restores the eyebrow tool's 1.2 scale on release.
						iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						Debug.Log ("done");
						GameManager.Instance.b_eyebrowDn = true;
						GameManager.Instance.i_eyebrow1 = 2;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.eyebrow1 = false;
						GameManager.Instance.eyebrow2 = false;
					}
				}
			}
			else if (gameObject.transform.position.x > 0 && gameObject.transform.position.x < 1.35f &&
				gameObject.transform.position.y > -0.46f && gameObject.transform.position.y < 0.61f && GameManager.Instance.i_eyebrow1 == 1) {
				// The second rectangle in phase 1 starts no spnch clip, but it still stops spnch
				// when its side finishes.
				GameObject.Find ("eyeBrow (3)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeBrow (3)").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("eyeBrow (1)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeBrow (1)").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("eyeBrow (3)").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.eyebrow2 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.eyebrow2 = true;
					if (GameManager.Instance.eyebrow1 == true && GameManager.Instance.eyebrow2 == true) {
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						Debug.Log ("done");
						GameManager.Instance.b_eyebrowDn = true;
						GameManager.Instance.i_eyebrow1 = 2;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.eyebrow1 = false;
						GameManager.Instance.eyebrow2 = false;
					}
				}
			}
			else if (gameObject.transform.position.x > -1.70f && gameObject.transform.position.x < -0.35f &&
				gameObject.transform.position.y > -0.46f && gameObject.transform.position.y < 0.61f && GameManager.Instance.i_eyebrow1 == 2) {
				// Phase 2, first rectangle: eyeBrow (4) rises and eyeBrow falls, guarded by
				// eyebrow1. Finishing sets i_eyebrow1 back to 1.
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("eyeBrow (4)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeBrow (4)").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("eyeBrow").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeBrow").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("eyeBrow (4)").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.eyebrow1 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					GameManager.Instance.eyebrow1 = true;
					Debug.Log ("1");
					if (GameManager.Instance.eyebrow1 == true && GameManager.Instance.eyebrow2 == true) {
						Destroy (gameObject.GetComponent<Drag> ());
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						Debug.Log ("done");
						GameManager.Instance.b_eyebrowDn = true;
						GameManager.Instance.i_eyebrow1 = 1;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.eyebrow1 = false;
						GameManager.Instance.eyebrow2 = false;
					}
				}
			}
			else if (gameObject.transform.position.x > 0 && gameObject.transform.position.x < 1.35f &&
				gameObject.transform.position.y > -0.46f && gameObject.transform.position.y < 0.61f && GameManager.Instance.i_eyebrow1 == 2) {
				// Phase 2, second rectangle: eyeBrow (1) rises and eyeBrow (3) falls, guarded by
				// eyebrow2.
				if(GameObject.Find("spnch").GetComponent<AudioSource>().isPlaying==false)
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("eyeBrow (1)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeBrow (1)").GetComponent<SpriteRenderer> ().color.a + 0.005f);
				GameObject.Find ("eyeBrow (3)").GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, GameObject.Find ("eyeBrow (3)").GetComponent<SpriteRenderer> ().color.a - 0.005f);
				if (GameObject.Find ("eyeBrow (1)").GetComponent<SpriteRenderer> ().color.a > 1 && GameManager.Instance.eyebrow2 == false) {
					GameObject.Find ("p").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find ("gudPart").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("Makeup").GetComponent<makeupscript> ().app_Snd_play ();
					GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
					Debug.Log ("2");
					GameManager.Instance.eyebrow2 = true;
					if (GameManager.Instance.eyebrow1 == true && GameManager.Instance.eyebrow2 == true) {
						gameObject.GetComponent<BoxCollider> ().enabled = false;
						Destroy (gameObject.GetComponent<Drag> ());
						iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
						iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (1f,1f,1f), "time", 1f,
							"easetype", iTween.EaseType.linear));
						iTween.MoveTo (gameObject, iTween.Hash ("position", GameManager.Instance.is_old_position,"time",1f,
							"Easetype",iTween.EaseType.easeInOutBack));
						GameManager.Instance.b_eyebrowDn = true;
						GameManager.Instance.i_eyebrow1 = 1;
						for(int i=1;i<6;i++){
							GameObject.Find ("Makeup").GetComponent<makeupscript>().scrolBtn[i].GetComponent<BoxCollider> ().enabled = true;
						}
						scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
						GameManager.Instance.eyebrow1 = false;
						GameManager.Instance.eyebrow2 = false;
					}
				}
			}
		}
		// The hair flag chooses which rectangle counts, not only the position. The b_hair1 and
		// b_hair3 rectangles overlap, so the flags, tested in order, decide the branch. Success
		// stops dragging, shrinks the comb to 0.6, snaps it to a local point for that style, parks
		// the hand at (10, 10), and starts combWork, combWork1 or combWork2.
		if (gameObject.transform.name == "comb") {
			if (gameObject.transform.position.x > -1.68f && gameObject.transform.position.x < 1f &&
				gameObject.transform.position.y > 0.96f && gameObject.transform.position.y < 2.54f&&GameManager.Instance.b_hair1) {
				Destroy (gameObject.GetComponent<Drag> ());
				iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(0.6f,0.6f,1f),"time",1f,
					"easetype",iTween.EaseType.linear));
				gameObject.transform.localPosition = new Vector2 (5.99f, 6.17f);
				GameObject.Find ("hand").transform.position = new Vector2 (10f, 10f);
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine("combWork");
			}
			else if (gameObject.transform.position.x > 0.48f && gameObject.transform.position.x < 3.11f &&
				gameObject.transform.position.y > 1.07f && gameObject.transform.position.y < 2.69f&&GameManager.Instance.b_hair2) {
				Destroy (gameObject.GetComponent<Drag> ());
				iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(0.6f,0.6f,1),"time",1f,
					"easetype",iTween.EaseType.linear));
				gameObject.transform.localPosition = new Vector2 (8.64f, 6.32f);
				GameObject.Find ("hand").transform.position = new Vector2 (10f, 10f);
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine("combWork1");
			}
			else if (gameObject.transform.position.x > -2.00f && gameObject.transform.position.x < 0.61f &&
				gameObject.transform.position.y > 0.53f && gameObject.transform.position.y < 1.75f&&GameManager.Instance.b_hair3) {
				Destroy (gameObject.GetComponent<Drag> ());
				iTween.ScaleTo(gameObject,iTween.Hash("scale",new Vector3(0.6f,0.6f,1),"time",1f,
					"easetype",iTween.EaseType.linear));
				gameObject.transform.localPosition = new Vector2 (6.32f, 5.75f);
				GameObject.Find ("hand").transform.position = new Vector2 (10f, 10f);
				GameObject.Find ("SpaScene").GetComponent<SpaScene> ().StartCoroutine("combWork2");
			}
		}
	}

	/// <summary>
	/// Runs when a press that began on this collider ends, wherever the pointer is, and only while
	/// this component still exists. It reverses press-time feedback by name or tag, then always
	/// returns the object to is_old_position, so a drop outside every target leaves the tool where
	/// it started.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		if(ActionUpEvent != null){
			this.ActionUpEvent();
		}
		// On release the comb starts a looping ping-pong pulse to 0.6, and the hand is parked at
		// (10, 10).
		if (gameObject.transform.name == "comb") {
			iTween.ScaleTo (gameObject, iTween.Hash ("scale", new Vector3 (0.6f,0.6f,0.6f), "time", 1f,
				"Easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
			GameObject.Find ("hand").transform.position = new Vector3 (10,10,1f);
		}
		if (gameObject.transform.name == "M1eye") {
			gameObject.GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SpaScene").GetComponent<SpaScene> ().eyemask;
		}
		// Any sp1-tagged tool stops spnch on release, whatever its name.
		if (gameObject.transform.tag == "sp1") {
			GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
		}
		// Both shower heads stop the show clip and their child 0 particles, so nothing keeps
		// spraying after an unfinished drag.
		if (gameObject.transform.name == "sho") {
			GameObject.Find ("show").GetComponent<AudioSource> ().Stop ();
			gameObject.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Stop ();
		}
		if (gameObject.transform.name == "sho1") {
			GameObject.Find ("show").GetComponent<AudioSource> ().Stop ();
			gameObject.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Stop ();
		}
		if (gameObject.transform.name == "M2eye") {
			gameObject.GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SpaScene").GetComponent<SpaScene> ().eyemask;
		}
		if (gameObject.transform.name == "towal") {
			gameObject.GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SpaScene").GetComponent<SpaScene> ().towel;
		}
		if (gameObject.transform.name == "towal1") {
			gameObject.GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SpaScene").GetComponent<SpaScene> ().towel;
		}
		// Shtowal stops the show clip here and goes back to the plain towel sprite.
		if (gameObject.transform.name == "Shtowal") {
			GameObject.Find ("show").GetComponent<AudioSource> ().Stop ();
			gameObject.GetComponent<SpriteRenderer> ().sprite = GameObject.Find ("SpaScene").GetComponent<SpaScene> ().towel;
		}
		// mk-tagged tools stop spnch and give the ScrollRect back, pairing with the switch-off in
		// OnMouseDown.
		if (gameObject.transform.tag == "mk") {
			GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
			scr.GetComponent<UnityEngine.UI.ScrollRect> ().enabled = true;
		}
		// The rotation back to 0 pairs with the -90 turn applied on press.
		if (gameObject.transform.name == "eyeshadeTool") {
			iTween.RotateTo (gameObject, iTween.Hash ("z", 0f, "time", 0.1f, "easetype", iTween.EaseType.linear));
		}
		if(gameObject.transform.name == "eyebrowTool")
		{
			
			iTween.ScaleTo (gameObject, iTween.Hash ("scale",new Vector3(1.2f,1.2f,1f),"time",1f,
				"easetype",iTween.EaseType.linear));

		}
		// The d markers are hidden again, pairing with OnMouseDown. Markers already parked at (10,
		// 10) are hidden too.
		if (gameObject.transform.name == "prem") {
			GameObject.Find ("d1").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("d2").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("d3").GetComponent<SpriteRenderer> ().enabled = false;
			GameObject.Find ("d4").GetComponent<SpriteRenderer> ().enabled = false;

		}
		// The Ssoap hand goes to (14, 10), a different parking point from the comb's (10, 10).
		if(gameObject.transform.name=="Ssoap"){
			GameObject.Find ("hand").transform.position = new Vector2 (14, 10);
		}
		if (gameObject.transform.name == "Ssponge") {
			GameObject.Find ("spnch").GetComponent<AudioSource> ().Stop ();
		}
		if (gameObject.transform.name == "hairsho") {
			GameObject.Find ("show").GetComponent<AudioSource> ().Stop ();
			gameObject.transform.GetChild (0).gameObject.GetComponent<ParticleSystem> ().Stop ();
		}
		// This runs after every name-specific step. Because is_old_position is shared, it is the
		// position recorded by the most recent OnMouseDown on any Drag.
		gameObject.transform.position = GameManager.Instance.is_old_position;
		// mup plays on every release that reaches this method.
		GameObject.Find ("mup").GetComponent<AudioSource> ().Play ();
	}
}
