/*
 * Scrolls this object, and optionally the main camera, at a speed chosen from the shared score. In
 * looping mode it also counts score and distance, updates the on-screen texts and recycles its
 * rendered children. Start collects the children that have a renderer and sorts them by x. Each
 * Update then picks the speed tier and stops movement once HealthScript.Killed is set. It then
 * translates by speed times direction times frame time. In looping mode it also advances the
 * score, raises GenerateCoins.LogicSetDue and moves the leftmost off-screen child after the rightmost
 * one. The static score, distance, Coins and pause values are shared with other scripts and across
 * instances.
 */
using UnityEngine;

using System.Linq;
using System.Collections.Generic;


public class ScrollingScriptFull : MonoBehaviour {

     /// <summary>
     /// Their GUIText font sizes are set every frame, so both objects must be assigned.
     /// </summary>
     public GameObject DistanceGO, CoinsGO;

    private GUIStyle customGuiStyle = null;
	
    /// <summary>
    /// Scroll rate in units per second. It keeps this value below score 2000, and Update overwrites
    /// it for each 2000-point band.
    /// </summary>
    public Vector2 speed = new Vector2(7, 0);
    /// <summary>
    /// Static, so all instances share it, and every looping instance adds one per frame.
    /// </summary>
    public static int score = 0;

    /// <summary>
    /// Score divided by ten, refreshed whenever the score reaches a multiple of 10.
    /// </summary>
    public static int distance =0;
	public static int Coins =0;

	public Texture coinTexture;



 void OnGUI(){  
	// Draws the coin icon in the top-left corner, a twelfth of the screen wide and an eighth high,
	// so it scales with resolution.
	GUI.Label(new Rect(2, 3, Screen.width / 12, Screen.height / 8), coinTexture);  
	}



    /// <summary>
    /// While true, score and distance stop advancing, but scrolling continues.
    /// </summary>
    public static bool pause = false;

    /// <summary>
    /// Multiplied component by component with speed; the default moves left, and zero stops all
    /// movement.
    /// </summary>
    public Vector2 direction = new Vector2(-1, 0);


    /// <summary>
    /// When true, the main camera gets the same translation, so this object holds still on screen.
    /// </summary>
    public bool isLinkedToCamera = false;
    /// <summary>
    /// Enables counting, text updates and recycling; it must be true at Start, or the child list is
    /// never built.
    /// </summary>
    public bool isLooping = false;
	void Start(){

	 // GetInt returns 0 when no coins have been saved yet.
	 Coins = PlayerPrefs.GetInt("Coins");

    Screen.sleepTimeout = SleepTimeout.NeverSleep;
   
   

    
        if (isLooping == true)
        {
			
			backgroundPart = new List<Transform>();
			 
            
            for (int i = 0; i < transform.childCount; i++)
            {
                Transform child = transform.GetChild(i);
				// Only children with a renderer are kept, because recycling measures their bounds.
				if(child.renderer != null){
                
					backgroundPart.Add(child);
					 
				}
            }
			 
            // Sorting left to right makes the first entry the next to leave the screen and the
            // last the anchor for placing it.
            backgroundPart = backgroundPart.OrderBy(t=>t.position.x).ToList();
        }
	}
	
	void Update () {

 
        
	
	 
	 
		// Each band covers 2000 points and adds 0.25 from 4000 on; for example, score 5000 gives
		// 7.25. Exact multiples of 2000 match no branch, so speed keeps its previous value there.
		// Above 92000 it is 18.5.
		if(score > 2000 && score < 4000){
		speed = new Vector2(7, 0);
		}
		
		else if(score > 4000 && score < 6000){
		speed = new Vector2(7.25f, 0);
		}
		
		else if(score > 6000 && score < 8000){
		speed = new Vector2(7.5f, 0);
		}
		
		else if(score > 8000 && score < 10000){
		speed = new Vector2(7.75f, 0);
		}
		
		else if(score > 10000 && score < 12000){
		speed = new Vector2(8f, 0);
		}
		
		else if(score > 12000 && score < 14000){
		speed = new Vector2(8.25f, 0);
		}
		
		else if(score > 14000 && score < 16000){
		speed = new Vector2(8.5f, 0);
		}
		
		else if(score > 16000 && score < 18000){
		speed = new Vector2(8.75f, 0);
		}
		
		else if(score > 18000 && score < 20000){
		speed = new Vector2(9f, 0);
		}
		
		else if(score > 20000 && score < 22000){
		speed = new Vector2(9.25f, 0);
		}
		
		else if(score > 22000 && score < 24000){
		speed = new Vector2(9.5f, 0);
		}
		
		else if(score > 24000 && score < 26000){
		speed = new Vector2(9.75f, 0);
		}
		
		else if(score > 26000 && score < 28000){
		speed = new Vector2(10f, 0);
		}
		
		else if(score > 28000 && score < 30000){
		speed = new Vector2(10.25f, 0);
		}
		
		else if(score > 30000 && score < 32000){
		speed = new Vector2(10.5f, 0);
		}
		
		else if(score > 32000 && score < 34000){
		speed = new Vector2(10.75f, 0);
		}
		
		else if(score > 34000 && score < 36000){
		speed = new Vector2(11f, 0);
		}
		
		else if(score > 36000 && score < 38000){
		speed = new Vector2(11.25f, 0);
		}
		
		else if(score > 38000 && score < 40000){
		speed = new Vector2(11.5f, 0);
		}
		
		else if(score > 40000 && score < 42000){
		speed = new Vector2(11.75f, 0);
		}
		
		else if(score > 42000 && score < 44000){
		speed = new Vector2(12f, 0);
		}
		
		else if(score > 44000 && score < 46000){
		speed = new Vector2(12.25f, 0);
		}
		
		else if(score > 46000 && score < 48000){
		speed = new Vector2(12.5f, 0);
		}
		else if(score > 48000 && score < 50000){
		speed = new Vector2(12.75f, 0);
		}
		
		
		else if(score > 50000 && score < 52000){
		speed = new Vector2(13f, 0);
		}
		
		else if(score > 52000 && score < 54000){
		speed = new Vector2(13.25f, 0);
		}
		
		else if(score > 54000 && score < 56000){
		speed = new Vector2(13.5f, 0);
		}
		
		else if(score > 56000 && score < 58000){
		speed = new Vector2(13.75f, 0);
		}
		
		else if(score > 58000 && score < 60000){
		speed = new Vector2(14f, 0);
		}
		
		else if(score > 60000 && score < 62000){
		speed = new Vector2(14.25f, 0);
		}
		
		else if(score > 62000 && score < 64000){
		speed = new Vector2(14.5f, 0);
		}
		
		else if(score > 64000 && score < 66000){
		speed = new Vector2(14.75f, 0);
		}
		
		else if(score > 66000 && score < 68000){
		speed = new Vector2(15f, 0);
		}
		
		else if(score > 68000 && score < 70000){
		speed = new Vector2(15.25f, 0);
		}
		
		else if(score > 70000 && score < 72000){
		speed = new Vector2(15.5f, 0);
		}
		
		else if(score > 72000 && score < 74000){
		speed = new Vector2(15.75f, 0);
		}
		
		else if(score > 74000 && score < 76000){
		speed = new Vector2(16f, 0);
		}
		
		else if(score > 76000 && score < 78000){
		speed = new Vector2(16.25f, 0);
		}
		
		else if(score > 78000 && score < 80000){
		speed = new Vector2(16.5f, 0);
		}
		
		else if(score > 80000 && score < 82000){
		speed = new Vector2(16.75f, 0);
		}
		
		else if(score > 82000 && score < 84000){
		speed = new Vector2(17f, 0);
		}
		else if(score > 84000 && score < 86000){
		speed = new Vector2(17.25f, 0);
		}
		
		else if(score > 86000 && score < 88000){
		speed = new Vector2(17.5f, 0);
		}
		
		else if(score > 88000 && score < 90000){
		speed = new Vector2(17.75f, 0);
		}
		
		else if(score > 90000 && score < 92000){
		speed = new Vector2(18f, 0);
		}
		
		else if(score >92000){
		speed = new Vector2(18.5f, 0);
		}
		 
        // Once killed, looping stops, which halts score, texts and recycling, and the zero
        // direction makes movement zero.
        if (HealthScript.Killed == true)
        {
            isLooping = false;
            direction = new Vector2(0, 0);
        }




		
        // For example, speed 7 with direction -1 gives -7 on x.
        Vector3 movement = new Vector3(
          speed.x * direction.x,
          speed.y * direction.y,
          0); 

        // Scaling by frame time turns speed into units per second, whatever the frame rate.
        movement *= Time.deltaTime;
        transform.Translate(movement);
        // Move the camera
        if (isLinkedToCamera)
        {
            Camera.main.transform.Translate(movement);
        }

        if (isLooping == true)
        {
			
			
			
			// Get the first object.
            // The list is ordered from left (x position) to right.
			
			DistanceGO.GetComponent<GUIText>().text = distance.ToString() + " m";
			CoinsGO.GetComponent<GUIText>().text = Coins.ToString();
			
            // Score grows by one per frame, so its rate depends on frame rate.
            if(HealthScript.hp > 0 && pause == false)
			{
				score++;
				
				// For example, score 1230 sets distance to 123.
				if(score % 10 ==0){
				distance = score / 10;
				}
			}
			// The flag is set on every frame the score sits on a multiple of 7000, including 0 and
			// while pause holds the score.
			if(score % 7000== 0){
			 GenerateCoins.LogicSetDue = true;}

            // Null only when no child had a renderer.
            Transform firstChild = backgroundPart.FirstOrDefault();
			
			

            if (firstChild != null)
            {
				
                // Check if the child is already (partly) before the camera.
                // We test the position first because the IsVisibleFrom
                // method is a bit heavier to execute.
                if (firstChild.position.x < Camera.main.transform.position.x)
                {
                    // If the child is already on the left of the camera,
                    // we test if it's completely outside and needs to be
                    // recycled.
                    if (firstChild.renderer.IsVisibleFrom(Camera.main) == false)
                    {


                        // Get the last child position.
						
                        Transform lastChild = backgroundPart.LastOrDefault();

                        Vector3 lastPosition = lastChild.transform.position;
                        // Full world width of the last piece; a last piece at x 20 and 10 wide
                        // puts the recycled one at x 30.
                        Vector3 lastSize = (lastChild.renderer.bounds.max - lastChild.renderer.bounds.min);

                        // Set the position of the recyled one to be AFTER
                        // the last child.
                        // Note: Only work for horizontal scrolling currently.
                        firstChild.position = new Vector3(lastPosition.x + lastSize.x, firstChild.position.y, firstChild.position.z);

                        // Set the recycled child to the last position
                        // of the backgroundPart list.
                        backgroundPart.Remove(firstChild);
                        // Moving the piece to the end keeps the list sorted by x.
                        backgroundPart.Add(firstChild);
                    }
                }
            }
        }
        // Font size follows the screen width, so 1080 pixels gives 72.
        CoinsGO.GetComponent<GUIText>().fontSize = Screen.width / 15;
        DistanceGO.GetComponent<GUIText>().fontSize = Screen.width / 15;
    }
	    /// <summary>
	    /// Children that have a renderer, ordered by x, leftmost first; built only when looping is
	    /// on at Start.
	    /// </summary>
	    private List<Transform> backgroundPart;
	}
