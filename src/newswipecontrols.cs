/*
 * Turns a one-finger swipe into a push on the ball. Update follows the phases of the first touch.
 * Began records the start, Moved marks a swipe, and Stationary or Canceled clears the mark. Ended
 * applies a force built from the distance the finger travelled, but only if the mark is still set.
 */
using UnityEngine;

public class newswipecontrols : MonoBehaviour {

		private float length;
		private bool swiped;
		private Vector3 final;
		private Vector3 startpos, endpos;
		public GameObject basketball;
		public Rigidbody rbody;


		void Update (){

				
				// This runs every frame and replaces any value set on rbody in the inspector with
				// the basketball's own Rigidbody.
				rbody = basketball.GetComponent<Rigidbody> ();

				if (Input.touchCount > 0) { 
						if (Input.GetTouch (0).phase == TouchPhase.Began) {
								final = Vector3.zero;
								length = 0.0f;
								swiped = false;
								Vector2 temp = Input.GetTouch (0).position;
								// Screen y goes into z, so an upward swipe becomes forward depth
								// in the world.
								startpos = new Vector3 (temp.x, 0f, temp.y);
						}
				}
				if (Input.touchCount > 0) { 
						if (Input.GetTouch (0).phase == TouchPhase.Moved) {
								swiped = true;
						}
				}
				if (Input.touchCount > 0) { 
						if (Input.GetTouch (0).phase == TouchPhase.Canceled) {
								swiped = false;
						}
				}
				if (Input.touchCount > 0) { 
						// A finger that rests still just before lifting clears the mark, so that
						// release fires no shot unless the finger moves again.
						if (Input.GetTouch (0).phase == TouchPhase.Stationary) {
								swiped = false;
						}
				}
		

				if (Input.touchCount > 0) { 
						if (Input.GetTouch (0).phase == TouchPhase.Ended) {
				
								if (swiped == true) {
										Vector2 temp = Input.GetTouch (0).position;
										endpos = new Vector3 (temp.x,0f, temp.y);

										final = endpos - startpos; 
										length = final.magnitude;
										// The force comes from the swipe in pixels. A swipe of
										// (300, 800) gives (300, 1100, 800).
										rbody.AddForce (new Vector3 (final.x, (final.x) + (final.z), final.z));
								}
						}
				} 

		}
}
