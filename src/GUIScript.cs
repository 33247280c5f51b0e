// GAMEPLAY:
// Main Menu:
//		You can click on either 1 player or 2 player to start a game.
// Game:
// 		For player 2 in 1 player mode the AI will drop the cube.
//
//		To Exit:
//		Click Exit Button in the Main Menu

using UnityEngine;

// THIS class is used to start the game
// With this class you can restart the game

[System.Serializable]

public class GUIScript : MonoBehaviour{
	/// <summary>
	/// Prefab references set in the Inspector. The start buttons clone them with Instantiate: the
	/// plain droppers in 2 player mode and the AI droppers in 1 player mode. Each clone is then
	/// renamed so that GameOver can find it again.
	/// </summary>
	public Transform Dropper1;
	public Transform Dropper1AI;
	public Transform Dropper2;
	public Transform Dropper2AI;
	/// <summary>
	/// TurnTimer is cloned under the name "t1" and Timer under "t2" when a game starts. GameOver
	/// destroys them by those names.
	/// </summary>
	public Transform TurnTimer;
	/// <summary>
	/// ScoreZone1 is cloned under the name "score" at game start. GameOver later destroys that
	/// clone by name.
	/// </summary>
	public Transform ScoreZone1;
	public Transform ScoreZone2;
	public Transform Timer;
	/// <summary>
	/// Shared game phase: 0 is the main menu, 1 is playing and 2 is the game over screen. A start
	/// button sets 1 and GameOver sets 2. OnGUI draws its buttons only in 0 or 2. Being static, the
	/// value is shared by every instance and can be read through the class name without a
	/// reference.
	/// </summary>
	public static int gameState=0;
	/// <summary>
	/// Final totals for each player, set in GameOver and shown on the game over screen with
	/// ToString. They stay null until GameOver runs, but OnGUI reads them only when gameState is 2,
	/// and only GameOver sets that state after assigning them.
	/// </summary>
	public object p1s;
	public object p2s;
	/// <summary>
	/// Each holds the GameObject[] returned by FindGameObjectsWithTag, stored as object. Every use
	/// casts it back to GameObject[] before looping over it.
	/// </summary>
	public object p1cubes;
	public object p2cubes;

	// This function is called to find all the wooden cubes for both the players so that later it could be destroyed when necessary
    public void Start(){
		// The arrays are snapshots taken once at start. A cube tagged "P1" or "P2" later is not in
		// them. The start buttons destroy exactly these objects, and GameOver refreshes both
		// arrays for the next round.
		p1cubes=GameObject.FindGameObjectsWithTag("P1");
		p2cubes=GameObject.FindGameObjectsWithTag("P2");
    }

	// This is the main function where the GUI for the start screen is created
	// All the texts that were labled in the starting screen is disabled here.
	public void OnGUI(){

		// SETS INVISIBLE THE LABELS OF THE START SCREEN
		Color col=GUI.color;
        // With alpha set to 0, the buttons drawn later in this pass are transparent over the title
        // letters. Buttons still react to clicks even when transparent.
        col.a=0.0f;
        // GUI.color tints every GUI call made after it in this OnGUI pass, so the buttons below
        // are drawn at alpha 0 until the color is reset.
        GUI.color=col;
        // OnGUI runs at least once per frame, often more, so these title objects are looked up and
        // hidden again on every pass. They stay in the scene and only stop being drawn. Each name
        // must exist and carry a renderer: Find returns null for an unknown name, and the next
        // line would then throw.
        GameObject GG = GameObject.Find("Area");
    	GG.renderer.enabled = false;
    	  GG = GameObject.Find("Arrange");
     	GG.renderer.enabled = false;
     	 GG = GameObject.Find("BLocks");
     	GG.renderer.enabled = false;
     	 GG = GameObject.Find("favor");
     	GG.renderer.enabled = false;
     	 GG = GameObject.Find("In");
     	GG.renderer.enabled = false;
     	 GG = GameObject.Find("In1");
     	GG.renderer.enabled = false;
     	 GG = GameObject.Find("marked");
     	GG.renderer.enabled = false;
     	 GG = GameObject.Find("Scale");
     	GG.renderer.enabled = false;
     	 GG = GameObject.Find("The");
     	GG.renderer.enabled = false;
     	 GG = GameObject.Find("The1");
     	GG.renderer.enabled = false;
    	  GG = GameObject.Find("Tip");
     	GG.renderer.enabled = false;
     	 GG = GameObject.Find("To");
     	GG.renderer.enabled = false;
     	 GG = GameObject.Find("Your");
     	GG.renderer.enabled = false;
     	GG = GameObject.Find("your");
     	GG.renderer.enabled = false;

    	  // The menu and the game over screen share the same four buttons. In state 1 the whole
    	  // block is skipped, and this script only restores the alpha at the end.
    	  if( gameState==0 || gameState==2 ){

    	  	// GAME STATE 0 is the main menu. show cursor is true so as to display the cursor

			if(gameState==0)
				Screen.showCursor=true;

			// GAME STATE 2 is the game over screen which shows the scores of both players

			else if(gameState==2){
				// The scores are drawn opaque; the buttons below stay transparent.
				col.a=1.0f;
				GUI.color=col;
    	  		// Each label is 80 wide and starts 40 left of the screen centre, so it is centred
    	  		// horizontally. On an 800 by 600 screen it spans x 360 to 440 at y 220, and the
    	  		// second label sits 20 pixels lower at y 240.
    	  		GUI.Label(new Rect(Screen.width/2-40, Screen.height/2- 80, 80, 20),"Player 1: "+(p1s).ToString());
    	  		GUI.Label(new Rect(Screen.width/2-40, Screen.height/2- 60, 80, 20),"Player 2: "+(p2s).ToString());
				// Back to transparent so the buttons drawn after the scores stay invisible over
				// the title text.
				col.a=0.0f;
				GUI.color=col;
			}

			// Object names hidden when a game starts and shown again by GlobalReset, which holds
			// its own copy of the same list. A name added here must also be added there.
			string[] arr = {"Trim_Char_a_21_1","Trim_Char_b_2_1","Trim_Char_c_3_1","Trim_Char_d_5_1","Trim_Char_g_2_1","Trim_Char_h_9_1","Trim_Char_i_13_1",
						"Trim_Char_k_6_1","Trim_Char_l_5_1","Trim_Char_n_12_1","Trim_Char_o_12_1","Trim_Char_o_13_1","Trim_Char_s_10_1","Trim_Char_s_11_1","Trim_Char_w_3_1"};

			// 1 player mode start button
			// For this button the words of the start screen are hidden, the wooden cubes are destroyed
			// and gameState becomes 1 so that the other scripts can be active for dropping the cubes
			// Instantiate both the wood cube dropper. Dropper for Player 1 and Dropper 2 for player 2

			if(GUI.Button(new Rect(Screen.width / 2 - 67, Screen.height / 2.19f, Screen.width/4, Screen.height/15), ("1 Player"))){

    			// Each name in the list is looked up and its renderer turned off. A missing name
    			// makes Find return null, and the loop would throw on the next line.
    			foreach(string arr1 in arr) {
     					GG = GameObject.Find(arr1);
    					GG.renderer.enabled = false;
				}

				// A further set of title objects is hidden one by one. Some names appear more than
				// once, and turning an already hidden renderer off again has no further effect.
				GG = GameObject.Find("Trim_Char_a_6_1");
    			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_e_3_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_e_4_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_l_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_n_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_O_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_p_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_y_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_a_7_1");
    			GG.renderer.enabled = false;
    			  GG = GameObject.Find("Trim_Char_e_5_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_l_2_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_O_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_p_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_y_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_e_4_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_l_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_o_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_p_2_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_2_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_T_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_w_2_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_y_2_1");
    			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_l_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_n_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_O_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_p_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_y_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_e_4_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_l_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_n_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_O_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_p_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_y_1_1");
    			GG.renderer.enabled = false;

    	 		// One more group of scene text objects, hidden in the same way.
    	 		GG = GameObject.Find("Trim_Char_E_1_1");
     			GG.renderer.enabled = false;
     			 GG = GameObject.Find("Trim_Char_i_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_t_1_1");
     			GG.renderer.enabled = false;
     			 GG = GameObject.Find("Trim_Char_x_1_1");
    			GG.renderer.enabled = false;
    			  GG = GameObject.Find("Trim_Char_C_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_d_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_e_6_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_i_2_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_3_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_s_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_t_2_1");
    			GG.renderer.enabled = false;

	    			// Destroys the cubes captured in Start, or in the last GameOver. Unity
	    			// performs Destroy after the current update, so the objects vanish at the end
	    			// of this frame.
	    			foreach(GameObject p1go in (GameObject[])p1cubes) {
			    		Destroy(p1go);
			   		}

			   		foreach(GameObject p2go in (GameObject[])p2cubes) {
			    		Destroy(p2go);
			   		}
					// The cursor is hidden during play and shown again by GameOver.
					Screen.showCursor=false;
					// The names "d1", "d2", "t1", "t2" and "score" matter, because GameOver finds
					// the clones with GameObject.Find under exactly these names.
					Instantiate(Dropper1AI).name="d1";
					Instantiate(Dropper2AI).name="d2";
					Instantiate(TurnTimer).name="t1";
					Instantiate(Timer).name="t2";
					Instantiate(ScoreZone1).name="score";
					// Leaving state 0 means the next OnGUI pass skips the menu block, so the
					// buttons are no longer drawn. On an 800 by 600 screen this button sits at x
					// 333, y about 274, 200 wide and 40 tall.
					gameState=1;

			}
			// END FOLLOWS FRO 1 PLAYER TASK

			// 2 PLAYER TASK

			// Same functionality follows for 2 player mode as it does for 1 player but it instantiates both the playing scripts for dropper and not the
			// artificial intelligence.

			if(GUI.Button(new Rect(Screen.width / 2 - 67, Screen.height / 2.19f + 37, Screen.width/4, Screen.height/15), ("2 Player"))){

				// The same hiding steps as the 1 player button, run when the second button, 37
				// pixels lower, is clicked.
				foreach(string arr1 in arr) {
     					GG = GameObject.Find(arr1);
    					GG.renderer.enabled = false;
				}

				GG = GameObject.Find("Trim_Char_a_6_1");
    			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_e_3_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_e_4_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_l_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_n_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_O_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_p_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_y_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_a_7_1");
    			GG.renderer.enabled = false;
    			  GG = GameObject.Find("Trim_Char_e_5_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_l_2_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_O_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_p_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_y_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_e_4_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_l_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_o_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_p_2_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_2_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_T_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_w_2_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_y_2_1");
    			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_l_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_n_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_O_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_p_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_y_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_e_4_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_l_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_n_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_O_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_p_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_y_1_1");
    			GG.renderer.enabled = false;

				GG = GameObject.Find("Trim_Char_E_1_1");
     			GG.renderer.enabled = false;
     			 GG = GameObject.Find("Trim_Char_i_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_t_1_1");
     			GG.renderer.enabled = false;
     			 GG = GameObject.Find("Trim_Char_x_1_1");
    			GG.renderer.enabled = false;
    			  GG = GameObject.Find("Trim_Char_C_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_d_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_e_6_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_i_2_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_r_3_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_s_1_1");
     			GG.renderer.enabled = false;
     			  GG = GameObject.Find("Trim_Char_t_2_1");
    			GG.renderer.enabled = false;

	    			foreach(GameObject p1go in (GameObject[])p1cubes) {
			    		Destroy(p1go);
			   		}

			   		foreach(GameObject p2go in (GameObject[])p2cubes) {
			    		Destroy(p2go);
			   		}
					Screen.showCursor=false;
					// Here the non-AI dropper prefabs are cloned, but they get the same names "d1"
					// and "d2", so GameOver treats both modes alike.
					Instantiate(Dropper1).name="d1";
					Instantiate(Dropper2).name="d2";
					Instantiate(TurnTimer).name="t1";
					Instantiate(Timer).name="t2";
					Instantiate(ScoreZone1).name="score";
					// As in 1 player mode, state 1 removes the menu buttons from the following
					// passes.
					gameState=1;

			}
			// END OF 2 PLAYER TASK

			// CREDITS - can be thought as help. Shows its tooltip

			if(GUI.Button(new Rect(Screen.width / 2 - 67, Screen.height / 1.835f + 92, Screen.width/8, Screen.height/20), new GUIContent("Credits", "Robin Hale"))){

					// The second argument of the GUIContent becomes GUI.tooltip while the pointer
					// is over this button. The label is drawn only in the pass where the click is
					// reported, and it uses the current GUI color.
					print("Credits Clicked");
					GUI.Label(new Rect(10,40,100,40), GUI.tooltip);

			}
			// END OF CREDITS

			// EXIT BUTTON quits the application unless it runs in a web player

			if(GUI.Button(new Rect(Screen.width / 2 + 28, Screen.height / 1.835f + 92, Screen.width/12, Screen.height/20), ("Exit"))){

					print("Exit Clicked");
					// Application.Quit is only called when the platform is neither of the two web
					// player targets, so on those platforms the click just logs the message.
					if(Application.platform != RuntimePlatform.OSXWebPlayer && Application.platform != RuntimePlatform.WindowsWebPlayer)
						Application.Quit();

			}
			// END OF EXIT

		}

		// Opaque again for the GUI that other scripts draw after this pass.
		col.a=1.0f;
		// Opaque again for anything drawn later in the frame. This runs in every state, including
		// state 1.
		GUI.color=col;
	}


	// Global Reset is added as function to reset all the global variables and restore all the text labels of the start screen
	// This function is made so that the game can restart whenever a new game is played, resetting all the global variables to their default value

	public static void GlobalReset(){
		// Reset all the values over here
		DropScript.currentPlayer=0;
		// GlobalReset is static, so it can be called without an instance, as GameOver does. It
		// puts the DropScript counters back to zero. nextTime and critTime are set to the current
		// Time.time rather than zero, so time-based checks measure from the moment of the reset.
		DropScript.nextTime=Time.time;
		DropScript.turnChange1=0;
		DropScript.turnChange2=0;
		DropScript.critTime=Time.time;
		DropScript.forceDrop=0;
		DropScript.advanceCubeNumber = 0;
		DropScript.nextCubeNumber = 0;

		// This is the same name list that the start buttons hide. Restoring the renderers makes
		// the title text visible again for the game over screen and the next menu.
		string[] arr = {"Trim_Char_a_21_1","Trim_Char_b_2_1","Trim_Char_c_3_1","Trim_Char_d_5_1","Trim_Char_g_2_1","Trim_Char_h_9_1","Trim_Char_i_13_1",
						"Trim_Char_k_6_1","Trim_Char_l_5_1","Trim_Char_n_12_1","Trim_Char_o_12_1","Trim_Char_o_13_1","Trim_Char_s_10_1","Trim_Char_s_11_1","Trim_Char_w_3_1"};

		// A local is declared here because this static method cannot use any instance field.
		GameObject GG;
    	// Each listed object is shown again. As when hiding, every name must exist with a
    	// renderer, or Find returns null and the loop throws.
    	foreach(string arr1 in arr) {
     		GG = GameObject.Find(arr1);
    		GG.renderer.enabled = true;
    	}
    	 // The individually named title objects are re-enabled in the same grouping as the start
    	 // buttons use. Repeated names only set true again.
    	 GG = GameObject.Find("Trim_Char_a_6_1");
    	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_e_3_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_e_4_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_l_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_n_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_O_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_p_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_r_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_y_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_a_7_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_e_5_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_l_2_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_O_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_p_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_r_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_y_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_e_4_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_l_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_o_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_p_2_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_r_2_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_T_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_w_2_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_y_2_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_l_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_n_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_O_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_p_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_r_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_y_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_e_4_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_l_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_n_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_O_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_p_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_r_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_y_1_1");
     	GG.renderer.enabled = true;
     	GG = GameObject.Find("Trim_Char_y_1_1");
     	GG.renderer.enabled = true;
    	  // The last group from the start buttons is restored here.
    	  GG = GameObject.Find("Trim_Char_E_1_1");
    	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_i_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_t_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_x_1_1");
    	GG.renderer.enabled = true;
    	  GG = GameObject.Find("Trim_Char_C_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_d_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_e_6_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_i_2_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_r_3_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_s_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_t_2_1");
    	GG.renderer.enabled = true;

    	// A second full pass over the same names follows. The renderers are already enabled, so it
    	// does not change the result.
    	GG = GameObject.Find("Trim_Char_a_6_1");
    	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_e_3_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_e_4_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_l_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_n_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_O_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_p_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_r_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_y_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_a_7_1");
    	GG.renderer.enabled = true;
    	  GG = GameObject.Find("Trim_Char_e_5_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_l_2_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_O_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_p_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_r_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_y_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_e_4_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_l_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_o_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_p_2_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_r_2_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_T_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_w_2_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_y_2_1");
    	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_l_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_n_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_O_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_p_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_r_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_y_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_e_4_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_l_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_n_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_O_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_p_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_r_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_y_1_1");
     	GG.renderer.enabled = true;
     	GG = GameObject.Find("Trim_Char_y_1_1");
     	GG.renderer.enabled = true;
    	  GG = GameObject.Find("Trim_Char_E_1_1");
    	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_i_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_t_1_1");
     	GG.renderer.enabled = true;
     	 GG = GameObject.Find("Trim_Char_x_1_1");
    	GG.renderer.enabled = true;
    	  GG = GameObject.Find("Trim_Char_C_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_d_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_e_6_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_i_2_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_r_3_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_s_1_1");
     	GG.renderer.enabled = true;
     	  GG = GameObject.Find("Trim_Char_t_2_1");
    	GG.renderer.enabled = true;

	}
	// END OF GLOBAL RESET

	// This function is a custom made function created to end the game and save the score for both the players
	// It sets all the variables so as to get ready to play another game when requested.
	// This function removes the rigidbodies of all the wooden cubes so that they stay in place while switching to another screen

	public void GameOver(){
		// Each player's final total is the sum of two static ScoreZoneScript values, stored in p1s
		// and p2s before any reset runs. This keeps the numbers for the game over labels in OnGUI.
		p1s=ScoreZoneScript.p1score + ScoreZoneScript.p1score_r;
		p2s=ScoreZoneScript.p2score + ScoreZoneScript.p2score_r;
		// The cursor comes back so the player can click the game over buttons.
		Screen.showCursor=true;
		// The clones created at game start are destroyed through the names given to them by the
		// start buttons. The score object is destroyed after its totals were read above.
		Destroy(GameObject.Find("d1"));
		Destroy(GameObject.Find("d2"));
		Destroy(GameObject.Find("t1"));
		Destroy(GameObject.Find("t2"));
		Destroy(GameObject.Find("score"));
		// GlobalReset runs before the state changes to 2, so the dropper counters are cleared and
		// the title text is visible when the game over screen is drawn.
		GlobalReset();
		// The cube arrays are refreshed to hold every cube now tagged "P1" or "P2", including
		// those dropped during play. The next start button then destroys all of them.
		p1cubes=GameObject.FindGameObjectsWithTag("P1");
		p2cubes=GameObject.FindGameObjectsWithTag("P2");
		// Removing the Rigidbody takes each cube out of the physics simulation, so it stays where
		// it landed behind the game over screen.
		foreach(GameObject go in (GameObject[])p1cubes) {
	   		Destroy(go.GetComponent(typeof(Rigidbody)));
	   	}

	   	foreach(GameObject go in (GameObject[])p2cubes) {
	   		Destroy(go.GetComponent(typeof(Rigidbody)));
	   	}
		// State 2 makes OnGUI draw the two score labels above the menu buttons, from which a new
		// game can be started.
		gameState=2;
		// This log line marks in the console that the game over step has finished.
		Debug.Log("inside game over");
	}
	// END OF FUNCTION
}
