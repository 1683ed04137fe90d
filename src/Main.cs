/*
 * Static game state; each Update adds Time.deltaTime to global_game_time.
 */
using UnityEngine;

public class Main : MonoBehaviour {

	public static float global_game_time;
	public static int player_state;
	public static int score;
	
	void Update (){
		global_game_time += Time.deltaTime;
	}
}
