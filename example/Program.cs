// Plays the engine and the touch screen.
using System;
using UnityEngine;

// Each line holds an arrow tag, then a button name and "tap" or another word for a hold; under
// three words, no touch is sent.
Time.deltaTime = 0.02f;
string line;
while((line = Console.ReadLine()) != null){
	string[] words = line.Split(' ');
	GameObject arrow = Scene.Arrow(words[0], 0.5f);
	bool collided = false;
	while(GameObject.Find("Arrow") != null){
		Scene.main.SendMessage("Update");
		arrow.SendMessage("Update");
		float y = arrow.transform.position.y;
		// Sent once, the first frame below -0.45.
		if(!collided && y < -0.45f){
			collided = true;
			arrow.SendMessage("OnCollisionEnter", Scene.coll);
		}
		// Repeats each frame below -0.3 until the arrow leaves the scene.
		if(y < -0.3f && words.Length > 2){
			if(words[2] == "tap"){
				FingerGestures.OnFingerDown?.Invoke(0, Scene.Button(words[1]));
			}
			else {
				FingerGestures.OnFingerStationary?.Invoke(0, Scene.Button(words[1]), 0);
			}
		}
	}
	Console.WriteLine($"{line}: {ArrowScript.enemy_speed} {arrow.transform.position.x} {Main.player_state} {Main.score} {Main.global_game_time}");
}
