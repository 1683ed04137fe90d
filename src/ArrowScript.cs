/*
 * Drives one falling arrow. Start picks a fall speed from elapsed game time and places the arrow
 * in one of four lanes, and Update moves it down every frame. Touches from FingerGestures are
 * raycast into the scene. When the touched collider matches this arrow's tag and the arrow is
 * inside the hit band, the arrow sets Main.player_state to 1 and destroys itself. An arrow that
 * drops below y -0.5 sets player_state to 2 instead.
 */
using UnityEngine;

public class ArrowScript : MonoBehaviour {

	/// <summary>
	/// Static, so all arrows share one speed, and each new arrow's Start also changes the speed of
	/// arrows already falling.
	/// </summary>
	public static float enemy_speed;
	void  Start (){
		
		enemy_speed = 0.25f;
		// Later checks override earlier ones: a game time of 100 passes the 15 and 60 checks but
		// not 300, giving 0.4.
		if(Main.global_game_time > 15){enemy_speed = 0.33f;}
		if(Main.global_game_time > 60){enemy_speed = 0.4f;}
		if(Main.global_game_time > 300){enemy_speed = 0.5f;}
		
		// Integer Range excludes the maximum, so lane is 0 to 3 and exactly one branch below runs.
		int lane = Random.Range(0, 4);
		
		if(lane == 0){
			transform.position = new Vector3(0.2473879f, transform.position.y, transform.position.z);
		}
		else if(lane == 1){
			transform.position = new Vector3(0.345293f, transform.position.y, transform.position.z);
		}
		else if(lane == 2){
			transform.position = new Vector3(0.4375805f, transform.position.y, transform.position.z);
		}
		else if(lane == 3){
			transform.position = new Vector3(0.5106081f, transform.position.y, transform.position.z);
		}
	}
	
	
	
	void OnEnable(){
		// subscribe to events
		FingerGestures.OnFingerDown += FingerGestures_OnFingerDown;
		FingerGestures.OnFingerStationary += FingerGestures_OnFingerStationary;
	}
	
	void OnDisable(){
		// unsubscribe events
		FingerGestures.OnFingerDown -= FingerGestures_OnFingerDown;
		FingerGestures.OnFingerStationary -= FingerGestures_OnFingerStationary;
	}
	
	void FingerGestures_OnFingerStationary( int fingerIndex, Vector2 fingerPos, float elapsedTime)
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(fingerPos);
		// Only the first collider the ray hits is tested, and every live arrow runs this same test
		// for each touch.
		if (Physics.Raycast(ray, out hit))
		{
			if(gameObject.tag == "Down" && hit.collider.name == "ArrowD"){
				// Hit band: y must lie strictly between -0.4 and -0.275. A held finger clears an
				// arrow here without scoring.
				if(gameObject.transform.position.y > -0.4){
					if(gameObject.transform.position.y < -0.275){
						Main.player_state = 1;
						Destroy(gameObject);
					}
				}
			}
			if(gameObject.tag == "Up" && hit.collider.name == "ArrowU"){
				if(gameObject.transform.position.y > -0.4){
					if(gameObject.transform.position.y < -0.275){
						Main.player_state = 1;
						Destroy(gameObject);
					}
				}
			}
			if(gameObject.tag == "Left" && hit.collider.name == "ArrowL"){
				if(gameObject.transform.position.y > -0.4){
					if(gameObject.transform.position.y < -0.275){
						Main.player_state = 1;
						Destroy(gameObject);
					}
				}
			}
			if(gameObject.tag == "Right" && hit.collider.name == "ArrowR"){
				if(gameObject.transform.position.y > -0.4){
					if(gameObject.transform.position.y < -0.275){
						Main.player_state = 1;
						Destroy(gameObject);
					}
				}
			}
		}
	}
	
	
	void FingerGestures_OnFingerDown( int fingerIndex, Vector2 fingerPos ){
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(fingerPos);
		if (Physics.Raycast(ray, out hit))
		{
			if(gameObject.tag == "Down" && hit.collider.name == "ArrowD"){
				if(gameObject.transform.position.y > -0.4){
					if(gameObject.transform.position.y < -0.275){
						// Only a new press adds score.
						updatescore();
						Main.player_state = 1;
						Destroy(gameObject);
					}
				}
			}
			if(gameObject.tag == "Up" && hit.collider.name == "ArrowU"){
				if(gameObject.transform.position.y > -0.4){
					if(gameObject.transform.position.y < -0.275){
						updatescore();
						Main.player_state = 1;
						Destroy(gameObject);
					}
				}
			}
			if(gameObject.tag == "Left" && hit.collider.name == "ArrowL"){
				if(gameObject.transform.position.y > -0.4){
					if(gameObject.transform.position.y < -0.275){
						updatescore();
						Main.player_state = 1;
						Destroy(gameObject);
					}
				}
			}
			if(gameObject.tag == "Right" && hit.collider.name == "ArrowR"){
				if(gameObject.transform.position.y > -0.4){
					if(gameObject.transform.position.y < -0.275){
						updatescore();
						Main.player_state = 1;
						Destroy(gameObject);
					}
				}
			}
		}
		
	}
		
		void OnCollisionEnter(Collision collision) {
		if(collision.gameObject.name == "Coll"){
			Debug.Log("colide!");
		}
	}
	
	void updatescore(){
		// Integer Range excludes 201, so each hit adds 100 to 200 points.
		Main.score = Main.score + Random.Range(100,201);
		tk2dTextMesh scoreText = (tk2dTextMesh)GameObject.Find("Score").GetComponent("tk2dTextMesh");
		scoreText.text = "PLAYER1 " + Main.score.ToString("######");
		scoreText.Commit();
	}
	
	void Update (){
		
		transform.Translate(0f, -1 * enemy_speed * Time.deltaTime, 0f);
		
		// Arrows that leave the band unhit are removed once they fall below -0.5.
		if(transform.position.y < -0.5f){
			Main.player_state = 2;
			Destroy(gameObject);
		}
	}
}
