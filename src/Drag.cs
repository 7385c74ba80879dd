/*
 * Makes a collider-bearing object follow the pointer while pressed and return to its start on
 * release, and runs scene effects chosen by the object's name or tag. OnMouseDown records the
 * start position and grab offset, raises ActionDownEvent, then runs a long chain of independent
 * checks. These play sounds and particles, show or move sprites found by name, change sorting
 * order, start iTween moves and enable other colliders. Several checks read shared counters on
 * GameManager.Instance. OnMouseDrag moves the object by the stored offset unless the slides flag
 * is set, and OnMouseUp restores the position unless sliding, undoes the press-time visuals and
 * raises ActionUpEvent last.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Unity sends the OnMouse messages only to objects with a collider, and this attribute makes Unity
/// add a BoxCollider when the script is attached. Several branches below switch BoxCollider
/// components on or off by name, which controls which objects can be pressed at all.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class Drag : MonoBehaviour
{
		/// <summary>
		/// These are raised with no arguments. The down event fires early in a press, the move
		/// event fires on each drag frame, and the up event fires at the very end of a release. The
		/// null checks let them have no subscribers.
		/// </summary>
		public event System.Action ActionDownEvent;
		public event System.Action ActionMoveEvent;
		public event System.Action ActionUpEvent;
	
		/// <summary>
		/// Only its z is read, as the depth for ScreenToWorldPoint in both OnMouseDown and
		/// OnMouseDrag. Nothing in this class assigns it.
		/// </summary>
		Vector3 screenPoint;
		/// <summary>
		/// Holds the object position minus the pointer's world point at press. For example, an
		/// object at (2, 1) with the pointer at (1.5, 0.5) gives (0.5, 0.5). When the pointer then
		/// reaches (3, 0.5), the drag puts the object at (3.5, 1), so the grab point stays under
		/// the pointer instead of the object jumping to centre on it.
		/// </summary>
		Vector3 offset;
	
		/// <summary>
		/// World position at the moment of press; OnMouseUp writes it back, so every released item
		/// but a piece that slides away on press snaps to where it was picked up.
		/// </summary>
		Vector3 position;
		/// <summary>
		/// Set by the pieces that slide away on press; the pointer then neither drags them nor puts
		/// them back, so the slide ends where it goes.
		/// </summary>
		bool slides;
		/// <summary>
		/// Unity runs an IEnumerator OnMouseDown as a coroutine, which is what allows the
		/// one-second wait in the broken and broken1 branches. Up to that wait, every check runs in
		/// the same frame. The checks are separate ifs, not else-ifs, so one object can match
		/// several: glueaq, gluel, springbroken, newglass and needlecollide each have two branches,
		/// and a tag check and a name check can both match. Each GameObject.Find needs an active
		/// object of that name; otherwise it returns null, and the GetComponent after it throws and
		/// ends the rest of the press handling.
		/// </summary>
		IEnumerator OnMouseDown ()
		{
				position = transform.position;
				// This uses the same depth as OnMouseDrag. So if the pointer has not moved on the
				// first drag frame, the object stays at its x and y; only z changes, because the
				// drag sets z to 0.
				offset = (gameObject.transform.position) - (Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z)));
	
			// Raised after position and offset are stored but before any name or tag branch. A
			// subscriber therefore sees the object before its sorting order, sprites or tweens
			// change, and subscribers run even for objects that go on to set slides.
			if (ActionDownEvent != null) ActionDownEvent ();

			// This tag check applies to every object tagged garbage. It raises the object to
			// sorting order 21 for the press and shows handb1; OnMouseUp sets the order to 13 and
			// hides handb1 again.
			if (gameObject.transform.tag == "garbage") {
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 21;
				GameObject.Find ("handb1").GetComponent<SpriteRenderer> ().enabled = true;

			}
			// The colour names share one pattern, with or without the suffix 1: blue plays Flare,
			// green plays Flare1 and red plays Flare2, each with the slide sound. No release
			// branch stops these particle systems.
			if (gameObject.transform.name == "bluecollide1") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Flare").GetComponent<ParticleSystem> ().Play ();
			}
			// Both repaircement names show handb, and OnMouseUp hides it for both names.
			if (gameObject.transform.name == "repaircement1") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("handb").GetComponent<SpriteRenderer> ().enabled = true;
			}
				if (gameObject.transform.name == "repaircement") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("handb").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if (gameObject.transform.name == "greencollide1") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Flare1").GetComponent<ParticleSystem> ().Play ();
			}
			if (gameObject.transform.name == "redcollide1") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Flare2").GetComponent<ParticleSystem> ().Play ();
			}
			if (gameObject.transform.name == "bluecollide") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Flare").GetComponent<ParticleSystem> ().Play ();
			}
			if (gameObject.transform.name == "greencollide") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Flare1").GetComponent<ParticleSystem> ().Play ();
			}		
			if (gameObject.transform.name == "redcollide") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("Flare2").GetComponent<ParticleSystem> ().Play ();
			}
			
				// This tag check moves hand2 to a fixed local spot and raises this object to
				// sorting order 12. An object also named damage or damage1 later meets its own
				// name branch, which sets 13, so its final order is 13. On release the tag branch
				// hides hand2 but leaves the order as set.
				if (gameObject.transform.tag == "damage") {
				GameObject.Find ("hand2").transform.localPosition = new Vector2 (-1.16f, -0.89f);
				GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;

				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 12;
			} 

			// glueaq matches a second time further down, where the slide sound plays. Release
			// hides hand2.
			if (gameObject.transform.name == "glueaq") {
				GameObject.Find ("hand2").transform.localPosition = new Vector2 (-0.61f, 0.39f);
				GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;
			}
		
			// Hides the cut and glue sprites and disables the BoxCollider of the object found as
			// cut. It then moves hand2, enables the tk2dButton component on tap, and tweens bottle
			// to local x 3.53 over one second with linear easing.
			if (gameObject.transform.name == "cut") {
				GameObject.Find ("btnsound").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("cut").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("glue").GetComponent<SpriteRenderer> ().enabled = false;

				GameObject.Find ("cut").GetComponent<BoxCollider> ().enabled = false;

				GameObject.Find ("hand2").transform.localPosition = new Vector2 (5.12f, 1.41f);
				GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;

				GameObject.Find ("tap").GetComponent<tk2dButton> ().enabled = true;

				iTween.MoveTo (GameObject.Find ("bottle"), iTween.Hash ("x", 3.53f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
			}
			if (gameObject.transform.name == "brokenmirror") {
				GameObject.Find ("hand").transform.localPosition = new Vector2 (2.77f, -0.14f); 
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;

				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}
			// Shows hand2 at a set spot and hides hand3. Release hides hand2 again but does not
			// show hand3.
			if(gameObject.transform.name == "bottle"){
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				GameObject.Find ("hand2").transform.localPosition = new Vector2 (1.73f, 2.02f);
				GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().enabled = false;
			}
			// "broken" and "broken1" share pianoctr. Each turns off its own collider, so each adds
			// one, and the follow-up runs on the press that makes it 2, once both are pressed.
			if (gameObject.transform.name == "broken") {
				GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
				// Tweens to local (6.21, 0.2) over one second. Setting slides here, in the same
				// frame as the press, keeps OnMouseDrag and OnMouseUp from moving the object
				// against the tween.
				iTween.MoveTo (gameObject, iTween.Hash ("x", 6.21f, "y", 0.2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				slides = true;
				gameObject.GetComponent <BoxCollider> ().enabled = false;
				GameManager.Instance.pianoctr += 1;
				if (GameManager.Instance.pianoctr == 2) {
						// The wait suspends only this coroutine. If the release comes during it,
						// OnMouseUp still runs and, because slides is set, leaves the tween alone.
						// After one second, 1st tweens to local (4.39, -0.89) and the 1stcollider
						// and 2ndcollider colliders turn on. Only the exact value 2 triggers this,
						// so a counter already above 1 before the first press skips the follow-up.
						yield return new WaitForSeconds (1);
					iTween.MoveTo (GameObject.Find ("1st"), iTween.Hash ("x", 4.39f, "y", -0.89f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					GameObject.Find ("1stcollider").GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("2ndcollider").GetComponent<BoxCollider> ().enabled = true;
					
				}
			}
			// Same steps as the broken branch, except that it hides hand instead of hand1. Both
			// share the counter and the follow-up, so changing one follow-up but not the other
			// makes the result depend on which piece is pressed second.
			if (gameObject.transform.name == "broken1") {
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.MoveTo (gameObject, iTween.Hash ("x", 6.21f, "y", 0.2f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				slides = true;
				gameObject.GetComponent <BoxCollider> ().enabled = false;
				GameManager.Instance.pianoctr += 1;
				if (GameManager.Instance.pianoctr == 2) {
						yield return new WaitForSeconds (1);
					iTween.MoveTo (GameObject.Find ("1st"), iTween.Hash ("x", 4.39f, "y", -0.89f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
					GameObject.Find ("1stcollider").GetComponent<BoxCollider> ().enabled = true;
					GameObject.Find ("2ndcollider").GetComponent<BoxCollider> ().enabled = true;
					
				}
			}
			// Disables its own collider, tweens to local (9.92, -0.84) and sets slides. It then
			// enables the colliders of damage, damage1 and cellcollide, so from this press on
			// those objects can receive mouse messages.
			if (gameObject.transform.name == "lidd") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				gameObject.GetComponent <BoxCollider> ().enabled = false;
				GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
				iTween.MoveTo (gameObject, iTween.Hash ("x", 9.92f, "y", -0.84f, "time", 1f, "easetype", iTween.EaseType.linear, "islocal", true));
				slides = true;
				GameObject.Find ("damage").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("damage1").GetComponent<BoxCollider> ().enabled = true;
				GameObject.Find ("cellcollide").GetComponent<BoxCollider> ().enabled = true;
			}
			// 1st shows hand and 2nd shows hand1, each without moving it. The matching release
			// branches hide them again.
			if (gameObject.transform.name == "1st") {
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}
			if (gameObject.transform.name == "2nd") {
				GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}
			if (gameObject.transform.name == "1stcollider") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}
			if (gameObject.transform.name == "2ndcollider") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}
			// Sorting order 13 here overrides the 12 that the damage tag branch may have set
			// earlier in this same call.
			if (gameObject.transform.name == "damage") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 13;
			}
			if (gameObject.transform.name == "damage1") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 13;
			}
			if (gameObject.transform.name == "new") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}
			if (gameObject.transform.name == "new1") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}
		
			if (gameObject.transform.name == "glueaq") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}
			if (gameObject.transform.name == "gluel") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}				
			// Shows hand1 without moving it, so it appears wherever hand1 last stood. Release
			// hides it.
			if (gameObject.transform.name == "newmirror") {
				GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}
			// Press places hand at (1.16, -0.39) and release places it at (2.77, -0.14).
			// brokenmirror does the reverse, placing it at (2.77, -0.14) on press and (1.16,
			// -0.39) on release. For both names hand stays shown after release.
			if (gameObject.transform.name == "newmirror1") {
				GameObject.Find ("hand").transform.localPosition = new Vector2 (1.16f, -0.39f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
				}
			// Press places hand at (-0.7, -0.74) and release moves it to (-0.7, -2.7) while
			// keeping it shown.
			if (gameObject.transform.name == "newbed") {
				GameObject.Find ("hand").transform.localPosition = new Vector2 (-0.7f, -0.74f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();
			}

			if (gameObject.transform.name == "liftdoor") {
				GameObject.Find ("hand").transform.localPosition = new Vector2 (3.95f, 1.93f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
			// The hand spot follows GameManager.Instance.gluectr, which is read but not changed
			// here. A value of 0 puts hand at (4.52, 2.57) and 1 puts it at (3.56, 2.57); any
			// other value leaves hand as it was. Release hides hand.
			if (gameObject.transform.name == "glue") {
				if (GameManager.Instance.gluectr == 0) {
					GameObject.Find ("hand").transform.localPosition = new Vector2 (4.52f, 2.57f);
					GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
				}
				if (GameManager.Instance.gluectr == 1) {
					GameObject.Find ("hand").transform.localPosition = new Vector2 (3.56f, 2.57f);
					GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
				}
			}
			if (gameObject.transform.name == "springbroken") {
				GameObject.Find ("hand").transform.localPosition = new Vector2 (4.08f, 1.77f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if(gameObject.transform.name=="newglass"){
				GameObject.Find ("hand").transform.localPosition = new Vector2 (3.9f, 2.51f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;			
			}
			// Unlike the other tweens in this class, this one has no islocal key. So x 4.99 here,
			// and x -3.67 for bucket below, are world coordinates.
			if (gameObject.transform.name == "lid") {
				
				iTween.MoveTo (gameObject, iTween.Hash ("x", 4.99f, "time", 1f, "easetype", iTween.EaseType.linear));
				slides = true;
				gameObject.GetComponent <BoxCollider> ().enabled = false;
				// Enables the colliders of garbage1 through garbage8. If one of them is missing,
				// its Find returns null and the loop throws at that point, leaving the later ones
				// disabled and the bucket tween unstarted.
				for(int i=1;i<=8;i++){
					GameObject.Find("garbage"+i).GetComponent<BoxCollider>().enabled=true;
				}
				iTween.MoveTo (GameObject.Find ("bucket"), iTween.Hash ("x", -3.67f, "time", 1f, "easetype", iTween.EaseType.linear));

			}

			if (gameObject.transform.name == "nail") {
			// Shows nailalpha at 30% opacity during the press, and OnMouseUp sets its alpha to 0.
			// The tabnail, nail1, stair and numbered nail branches follow the same pattern, each
			// with its own overlay.
			GameObject.Find ("nailalpha").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
		}

		if (gameObject.transform.name == "tabnail1") {
			GameObject.Find ("tabcol1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
		}
		if (gameObject.transform.name == "tabnail2") {
			GameObject.Find ("tabcol2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
		}
		if (gameObject.transform.name == "nail1") {
			GameObject.Find ("nail1alpha").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
		}
		if (gameObject.transform.name == "springbroken") {
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
		}
		if (gameObject.transform.name == "needlecollide") {
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
		}
		
			if (gameObject.transform.name == "cloth") {
				GameObject.Find ("rubsound").GetComponent<AudioSource> ().Play ();	
			}
		
			if (gameObject.transform.name == "cloth1") {
				GameObject.Find ("rubsound").GetComponent<AudioSource> ().Play ();	
			}
		
			if (gameObject.transform.name == "newglass") {
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
			}
			// Besides dimming the stair overlay, this lifts the object to sorting order 13 for the
			// press; release sets it to 11. The other stair branches do the same.
			if(gameObject.transform.name=="stair1c"){
				GameObject.Find ("stair1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 13;
			}
			if(gameObject.transform.name=="stair2c"){
				GameObject.Find ("stair2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 13;
			} 
			if(gameObject.transform.name=="stair3c"){
				GameObject.Find ("stair3").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 13;
			} 
			if(gameObject.transform.name=="stair4c"){
				GameObject.Find ("stair4").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 13;
			} 

		// The steam particles and sound run only while the press is held, because OnMouseUp stops
		// both.
		if (gameObject.transform.name == "fridgedryer") {
			GameObject.Find ("steampart").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("steamsound").GetComponent<AudioSource> ().Play ();	
		}
			// The numbered nail pieces use sorting order 16 while pressed and 15 after release.
			if (gameObject.transform.name == "nail1c") {
				GameObject.Find ("nail1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 16;
			}
			if (gameObject.transform.name == "nail2c") {
				GameObject.Find ("nail2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 16;
			}
			if (gameObject.transform.name == "nail3c") {
				GameObject.Find ("nail3").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 16;
			}
			if (gameObject.transform.name == "nail4c") {
				GameObject.Find ("nail4").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0.3f);
				GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 16;
			}
			// The hand spot follows GameManager.Instance.stitchctr: 0 gives (1.08, 2.04) and 1
			// gives (5.17, 2.04). Other values leave hand unchanged, and release hides hand.
			if (gameObject.transform.name == "needlecollide") {
			if (GameManager.Instance.stitchctr==0) {
				GameObject.Find ("hand").transform.localPosition = new Vector2 (1.08f,2.04f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if (GameManager.Instance.stitchctr == 1) {
				GameObject.Find ("hand").transform.localPosition = new Vector2 (5.17f,2.04f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
			if (gameObject.transform.name == "hammer") {
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	

			// GameManager.Instance.hammerctr1 selects one of five hand spots, from (2.52, 1.33)
			// for 0 down to (3.16, -0.15) for 4. Values outside 0 to 4 leave hand unchanged. No
			// release branch for hammer touches hand.
			if(GameManager.Instance.hammerctr1==0){
				GameObject.Find ("hand").transform.localPosition = new Vector2 (2.52f,1.33f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if(GameManager.Instance.hammerctr1==1){
				GameObject.Find ("hand").transform.localPosition = new Vector2 (3.18f,1.04f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if(GameManager.Instance.hammerctr1==2){
				GameObject.Find ("hand").transform.localPosition = new Vector2 (3.18f,0.59f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if(GameManager.Instance.hammerctr1==3){
				GameObject.Find ("hand").transform.localPosition = new Vector2 (3.14f,0.22f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if(GameManager.Instance.hammerctr1==4){
				GameObject.Find ("hand").transform.localPosition = new Vector2 (3.16f,-0.15f);
				GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
			}
		}

		//fanrepair
		if (gameObject.transform.name == "fanpart1") {
			// Shows hand1 at (-2.49, -0.72) and raises this piece to sorting order 23. Release
			// hides hand1 and sets the order to 21.
			GameObject.Find ("hand1").transform.localPosition = new Vector2 (-2.49f,-0.72f);
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 23;
		}
		if (gameObject.transform.name == "fanfront1") {
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
		}
		// Raises newfanpart to sorting order 23. No release branch changes it back.
		if (gameObject.transform.name == "newfanpart") {
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 23;
		}
		if (gameObject.transform.name == "center") {
				GameObject.Find ("hand1").transform.localPosition = new Vector2 (0.87f,-0.83f);
				GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
		}
		// GameManager.Instance.sawctr picks the spot: 0 gives (0.9, -1.85) and 1 gives (-0.56,
		// -1.63), the same spots the newleg1 and newleg2 branches use. Release hides hand1.
		if (gameObject.transform.name == "saw") {
			if(GameManager.Instance.sawctr==0){
				GameObject.Find ("hand1").transform.localPosition = new Vector2 (0.9f,-1.85f);
				GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
			}
			if (GameManager.Instance.sawctr == 1) {
				GameObject.Find ("hand1").transform.localPosition = new Vector2 (-0.56f,-1.63f);
				GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
			}
		}
		if (gameObject.transform.name == "newleg1") {
			GameObject.Find ("hand1").transform.localPosition = new Vector2 (0.9f,-1.85f);
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
		}
		if (gameObject.transform.name == "newleg2") {
			GameObject.Find ("hand1").transform.localPosition = new Vector2 (-0.56f,-1.63f);
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("slide").GetComponent<AudioSource> ().Play ();	
		}
		if (gameObject.transform.name == "gluel") {
			GameObject.Find ("hand2").transform.localPosition = new Vector2 (-0.39f,0.7f);
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = true;
		}
		// The spray particles and sound run only while held, because OnMouseUp stops both.
		if (gameObject.transform.name == "spray") {
			GameObject.Find ("spraypart").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("spraysound").GetComponent<AudioSource> ().Play ();	
		}
		}

			/// <summary>
			/// Unity calls this on each frame while a press that began on this collider is held.
			/// The pointer's world point plus the offset gives the new spot. z is forced to 0, so
			/// an object pressed at another z moves to z 0 on the first drag frame, and OnMouseUp
			/// later restores its recorded z.
			/// </summary>
			void OnMouseDrag ()
			{
				Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
				Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint)+offset; // maincam mouse pos with distance math it with gameobj
			if (!slides) transform.position = new Vector3(curPosition.x, curPosition.y, 0);
			// Raised on every drag frame even when slides prevents the move, so a listener cannot
			// rely on the object having moved.
			if (ActionMoveEvent != null) ActionMoveEvent ();
			}

		/// <summary>
		/// Unity sends this when a press that began on this collider is released, even if the
		/// pointer has left it. Restoring the position first means every branch below, and
		/// ActionUpEvent, see the object back at its press spot. Cursor.visible is set true on each
		/// release.
		/// </summary>
		void OnMouseUp ()
		{
				if (!slides) transform.position = position;

			Cursor.visible = true;
			if (gameObject.transform.name == "repaircement1") {
				GameObject.Find ("handb").GetComponent<SpriteRenderer> ().enabled = false;
			}
			if (gameObject.transform.name == "repaircement") {
				GameObject.Find ("handb").GetComponent<SpriteRenderer> ().enabled = false;
			}
			if (gameObject.transform.name == "cloth") {
				GameObject.Find ("rubsound").GetComponent<AudioSource> ().Stop ();	
			}
			if (gameObject.transform.name == "cloth1") {
				GameObject.Find ("rubsound").GetComponent<AudioSource> ().Stop ();	
			}

			// Returns garbage-tagged objects from the press order of 21 to 13 and hides handb1.
			if (gameObject.transform.tag == "garbage") {
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 13;
			GameObject.Find ("handb1").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if(gameObject.transform.name == "bottle"){
				GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
			}
		if (gameObject.transform.name == "glueaq") {
				GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
			}
		
		if (gameObject.transform.tag == "damage") {
				GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
		}
			
			// Moves hand to (1.16, -0.39) and keeps it shown instead of hiding it.
			if (gameObject.transform.name == "brokenmirror") {
			GameObject.Find ("hand").transform.localPosition = new Vector2 (1.16f, -0.39f); 
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		}
			if (gameObject.transform.name == "newmirror1") {
			GameObject.Find ("hand").transform.localPosition = new Vector2 (2.77f, -0.14f); 
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		}
			if (gameObject.transform.name == "newbed") {
			GameObject.Find ("hand").transform.localPosition = new Vector2 (-0.7f, -2.7f); 
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		}
			if (gameObject.transform.name == "nail") {
			GameObject.Find ("nailalpha").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		}
			if (gameObject.transform.name == "nail1") {
			GameObject.Find ("nail1alpha").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		}
			if (gameObject.transform.name == "tabnail1") {
			GameObject.Find ("tabcol1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		}
			if (gameObject.transform.name == "tabnail2") {
			GameObject.Find ("tabcol2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
		}
			if(gameObject.transform.name=="stair1c"){
			GameObject.Find ("stair1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 11;
		}
			if(gameObject.transform.name=="stair2c"){
			GameObject.Find ("stair2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 11;
		}
			if(gameObject.transform.name=="stair3c"){
			GameObject.Find ("stair3").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 11;
		}
			if(gameObject.transform.name=="stair4c"){
			GameObject.Find ("stair4").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 11;
		}
			if (gameObject.transform.name == "nail1c") {
			GameObject.Find ("nail1").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 15;
		}
			if (gameObject.transform.name == "nail2c") {
			GameObject.Find ("nail2").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 15;
		}
			if (gameObject.transform.name == "nail3c") {
			GameObject.Find ("nail3").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 15;
		}
			if (gameObject.transform.name == "nail4c") {
			GameObject.Find ("nail4").GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f, 0f);
				gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 15;
		}
			// Moves hand from its press spot at (4.08, 1.77) to (2.56, 1.77) and keeps it shown.
			if (gameObject.transform.name == "springbroken") {
			GameObject.Find ("hand").transform.localPosition = new Vector2 (2.56f, 1.77f);
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = true;
		}
			if(gameObject.transform.name=="needlecollide"){
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
			if (gameObject.transform.name == "glue") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
			if (gameObject.transform.name == "liftdoor") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
			if (gameObject.transform.name == "spray") {
			GameObject.Find ("spraypart").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("spraysound").GetComponent<AudioSource> ().Stop ();	
		}
			if (gameObject.transform.name == "newglass") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
			if(gameObject.transform.name=="newmirror"){
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		}

		if (gameObject.transform.name == "fridgedryer") {
			GameObject.Find ("steampart").GetComponent<ParticleSystem> ().Stop();
			GameObject.Find ("steamsound").GetComponent<AudioSource> ().Stop ();	
		}
			if (gameObject.transform.name == "fanpart1") {
				GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
			gameObject.GetComponent <SpriteRenderer> ().sortingOrder = 21;
		}
		if (gameObject.transform.name == "center") {
				GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name == "saw") {
				GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
			}
		if (gameObject.transform.name == "newleg1") {
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
			}
		if (gameObject.transform.name == "newleg2") {
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
			}
		if (gameObject.transform.name == "1st") {
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name == "2nd") {
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (gameObject.transform.name == "gluel") {
			GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().enabled = false;
		}
			// Raised last, after the position has been restored and the name-based effects undone.
			if (ActionUpEvent != null) ActionUpEvent ();
	}
}
