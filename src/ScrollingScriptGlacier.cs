/*
 * Scrolls this object, and the main camera when linked, sideways each frame at a speed chosen from
 * the shared ScrollingScriptFull.score. When looping, it moves child sprites that have left the
 * view to the right end, so the background never runs out. Start gathers the rendered children
 * once and sorts them left to right, and Update keeps that order by moving the recycled first
 * child to the end of the list. Movement stops once HealthScript.Killed is set, which also turns
 * looping off for good in this instance.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

public class ScrollingScriptGlacier : MonoBehaviour {
	
	
	private GUIStyle customGuiStyle;
	/// <summary>
	/// Units per second on each axis, multiplied component by component with direction, so (2,0)
	/// with (-1,0) gives a leftward velocity of 2.
	/// </summary>
	public Vector2 speed = new Vector2(2, 0);
	public Vector2 direction = new Vector2(-1, 0);
	
	
	/// <summary>
	/// When true, the main camera is moved by the same amount each frame, so it travels with this
	/// layer.
	/// </summary>
	public bool isLinkedToCamera = false;
	public bool isLooping = false;
	
	
	
	/// <summary>
	/// Rendered children ordered by x, leftmost first; it is only filled in Start when isLooping is
	/// true, so otherwise it stays null.
	/// </summary>
	private List<Transform> backgroundPart;
	
	// Use this for initialization
	void Start ()
	{
		
		// Keeps the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		

		
		if (isLooping) {


			
			
			backgroundPart = new List<Transform>();
			

			
		
			for (int i = 0; i < transform.childCount; i++) {
				
			
				Transform child = transform.GetChild(i);
				
				
				// Children without a renderer are skipped because the recycling step reads
				// renderer bounds and visibility.
				if (child.renderer != null) {
					
					
					backgroundPart.Add(child);
				}
			}
			
	
			// Sorting once by world x is what lets Update treat the first entry as the leftmost
			// part; after that the order is kept by the remove-and-append step.
			backgroundPart = backgroundPart.OrderBy(
				t => t.position.x
				).ToList();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// Picks the scroll speed from score bands 1000 wide. The bounds are strict, so a score of
		// exactly 1000, 2000 and so on, or any score up to 1000, matches no branch and the
		// previous speed is kept. The values do not rise steadily: 1000 to 3000 both give 2, and
		// the speed drops back at 17000, 21000, 29000, 33000 and 37000 before climbing to 8 above
		// 45000.
		if (ScrollingScriptFull.score > 1000 && ScrollingScriptFull.score < 2000) {
			
			speed = new Vector2 (2f, 0);
		}
		
		else if (ScrollingScriptFull.score > 2000 && ScrollingScriptFull.score < 3000) {
			
			speed = new Vector2 (2f, 0);
		}
		
		else if (ScrollingScriptFull.score > 3000 && ScrollingScriptFull.score < 4000) {
			
			speed = new Vector2 (2.5f, 0);
		}
		
		else if (ScrollingScriptFull.score > 4000 && ScrollingScriptFull.score < 5000) {
			
			speed = new Vector2 (2.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 5000 && ScrollingScriptFull.score < 6000) {
			
			speed = new Vector2 (3f, 0);
		}
		
		else if (ScrollingScriptFull.score > 6000 && ScrollingScriptFull.score < 7000) {
			
			speed = new Vector2 (3.25f, 0);
		}
		
		else if (ScrollingScriptFull.score > 7000 && ScrollingScriptFull.score < 8000) {
			
			speed = new Vector2 (3.5f, 0);
		}
		
		else if (ScrollingScriptFull.score > 8000 && ScrollingScriptFull.score < 9000) {
			
			speed = new Vector2 (3.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 9000 && ScrollingScriptFull.score < 10000) {
			
			speed = new Vector2 (4f, 0);
		}

		else if (ScrollingScriptFull.score > 10000 && ScrollingScriptFull.score < 11000) {
			
			speed = new Vector2 (4.25f, 0);
		}
		
		else if (ScrollingScriptFull.score > 11000 && ScrollingScriptFull.score < 12000) {
			
			speed = new Vector2 (4.5f, 0);
		}
		
		else if (ScrollingScriptFull.score > 12000 && ScrollingScriptFull.score < 13000) {
			
			speed = new Vector2 (4.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 13000 && ScrollingScriptFull.score < 14000) {
			
			speed = new Vector2 (5f, 0);
		}
		
		else if (ScrollingScriptFull.score > 14000 && ScrollingScriptFull.score < 15000) {
			
			speed = new Vector2 (5.25f, 0);
		}
		
		else if (ScrollingScriptFull.score > 15000 && ScrollingScriptFull.score < 16000) {
			
			speed = new Vector2 (5.5f, 0);
		}
		
		else if (ScrollingScriptFull.score > 16000 && ScrollingScriptFull.score < 17000) {
			
			speed = new Vector2 (5.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 17000 && ScrollingScriptFull.score < 18000) {
			
			speed = new Vector2 (5f, 0);
		}
		
		else if (ScrollingScriptFull.score > 18000 && ScrollingScriptFull.score < 19000) {
			
			speed = new Vector2 (5.25f, 0);
		}
		
		else if (ScrollingScriptFull.score > 19000 && ScrollingScriptFull.score < 20000) {
			
			speed = new Vector2 (5.5f, 0);
		}
		
		else if (ScrollingScriptFull.score > 20000 && ScrollingScriptFull.score < 21000) {
			
			speed = new Vector2 (5.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 21000 && ScrollingScriptFull.score < 22000) {
			
			speed = new Vector2 (5f, 0);
		}
		
		else if (ScrollingScriptFull.score > 22000 && ScrollingScriptFull.score < 23000) {
			
			speed = new Vector2 (5.25f, 0);
		}
		
		else if (ScrollingScriptFull.score > 23000 && ScrollingScriptFull.score < 24000) {
			
			speed = new Vector2 (5.5f, 0);
		}
		
		else if (ScrollingScriptFull.score > 24000 && ScrollingScriptFull.score < 25000) {
			
			speed = new Vector2 (5.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 25000 && ScrollingScriptFull.score < 26000) {
			
			speed = new Vector2 (6f, 0);
		}
		
		else if (ScrollingScriptFull.score > 26000 && ScrollingScriptFull.score < 27000) {
			
			speed = new Vector2 (6.25f, 0);
		}
		
		else if (ScrollingScriptFull.score > 27000 && ScrollingScriptFull.score < 28000) {
			
			speed = new Vector2 (6.50f, 0);
		}
		
		else if (ScrollingScriptFull.score > 28000 && ScrollingScriptFull.score < 29000) {
			
			speed = new Vector2 (6.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 29000 && ScrollingScriptFull.score < 30000) {
			
			speed = new Vector2 (6f, 0);
		}
		
		else if (ScrollingScriptFull.score > 30000 && ScrollingScriptFull.score < 31000) {
			
			speed = new Vector2 (6.25f, 0);
		}
		
		else if (ScrollingScriptFull.score > 31000 && ScrollingScriptFull.score < 32000) {
			
			speed = new Vector2 (6.50f, 0);
		}
		
		else if (ScrollingScriptFull.score > 32000 && ScrollingScriptFull.score < 33000) {
			
			speed = new Vector2 (6.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 33000 && ScrollingScriptFull.score < 34000) {
			
			speed = new Vector2 (6f, 0);
		}
		
		else if (ScrollingScriptFull.score > 34000 && ScrollingScriptFull.score < 35000) {
			
			speed = new Vector2 (6.25f, 0);
		}
		
		else if (ScrollingScriptFull.score > 35000 && ScrollingScriptFull.score < 36000) {
			
			speed = new Vector2 (6.50f, 0);
		}
		
		else if (ScrollingScriptFull.score > 36000 && ScrollingScriptFull.score < 37000) {
			
			speed = new Vector2 (6.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 37000 && ScrollingScriptFull.score < 38000) {
			
			speed = new Vector2 (6f, 0);
		}
		
		else if (ScrollingScriptFull.score > 38000 && ScrollingScriptFull.score < 39000) {
			
			speed = new Vector2 (6.25f, 0);
		}
		
		else if (ScrollingScriptFull.score > 39000 && ScrollingScriptFull.score < 40000) {
			
			speed = new Vector2 (6.50f, 0);
		}
		
		else if (ScrollingScriptFull.score > 40000 && ScrollingScriptFull.score < 41000) {
			
			speed = new Vector2 (6.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 41000 && ScrollingScriptFull.score < 42000) {
			
			speed = new Vector2 (7.0f, 0);
		}
		
		else if (ScrollingScriptFull.score > 42000 && ScrollingScriptFull.score < 43000) {
			
			speed = new Vector2 (7.25f, 0);
		}
		
		else if (ScrollingScriptFull.score > 43000 && ScrollingScriptFull.score < 44000) {
			
			speed = new Vector2 (7.50f, 0);
		}
		
		else if (ScrollingScriptFull.score > 44000 && ScrollingScriptFull.score < 45000) {
			
			speed = new Vector2 (7.75f, 0);
		}
		
		else if (ScrollingScriptFull.score > 45000) {
			
			speed = new Vector2 (8.00f, 0);
		}
		
		// After death, looping is switched off and direction is zeroed, so the movement below is
		// zero and nothing in this script restores either value.
		if (HealthScript.Killed) {
			
			isLooping = false;
			direction = new Vector2(0f,0f);
		}
		
		
		// For speed (3,0) and direction (-1,0) this is (-3,0,0) per second; at a deltaTime of 0.02
		// the step for that frame is (-0.06,0,0).
		Vector3 movement = new Vector3(
			speed.x*direction.x,
			speed.y*direction.y,
			0);
		
		movement *= Time.deltaTime;
		// Translate with no space argument moves in this transform's local space.
		transform.Translate(movement);
		

		
		if (isLinkedToCamera) {
			
			Camera.main.transform.Translate(movement);
		}
		


		// Reads backgroundPart, so isLooping must already have been true in Start for the list to
		// exist.
		if (isLooping) {
			
			 // Get the first object.
			// The list is ordered from left (x position) to right (x position).
			Transform firstChild = backgroundPart.FirstOrDefault();
			
			// An empty list, which happens when no child had a renderer, skips recycling entirely.
			if (firstChild != null) {
				// Check if the child is already (partly) before the camera.
				// We test the position first because the IsVisibleFrom
				// method is a bit heavier to execute.
				if (firstChild.position.x < Camera.main.transform.position.x) {
					// If the child is already on the left of the camera,
					// we test if it's completely outside and needs to be
					// recycled.
					if (firstChild.renderer.IsVisibleFrom(Camera.main) == false) {
						// Get the last child position.
						Transform lastChild = backgroundPart.LastOrDefault();
						
						Vector3 lastPosition = lastChild.transform.position;
						// The width comes from the world-space renderer bounds; with the last part
						// at x=10 and a width of 5, the recycled part goes to x=15 and keeps its
						// own y and z.
						Vector3 lastSize = (lastChild.renderer.bounds.max - lastChild.renderer.bounds.min);
						
						// Set the position of the recyled one to be AFTER
						// the last child.
						// Note: Only work for horizontal scrolling currently.
						firstChild.position = new Vector3(lastPosition.x + lastSize.x, firstChild.position.y, firstChild.position.z);
						
						// Set the recycled child to the last position
						// of the backgroundPart list.
						backgroundPart.Remove(firstChild);
						// Appending after removal keeps the list sorted left to right, so the next
						// frame checks the new leftmost part.
						backgroundPart.Add(firstChild);
					}
				}
			}
			
		}
	}
}
