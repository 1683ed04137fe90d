/*
 * Builds the shared stub scene: Main, a score text mesh, a collision for arrows and four collider
 * buttons at x 0 to 3, y 1. Arrow spawns a tagged arrow, sending OnEnable then Start; Button gives
 * a button's point.
 */
using UnityEngine;

public static class Scene {
	public static string[] buttons = {"ArrowL", "ArrowD", "ArrowU", "ArrowR"};
	public static GameObject main = new GameObject("Main");
	public static tk2dTextMesh score = new GameObject("Score").AddComponent<tk2dTextMesh>();
	public static Collision coll = new Collision { gameObject = new GameObject("Coll") };

	static Scene(){
		main.AddComponent<Main>();
		for(int i = 0; i < 4; i++){
			GameObject button = new GameObject(buttons[i]);
			button.transform.position = new Vector3(i, 1, 0);
			button.AddComponent<Collider>();
		}
	}

	public static GameObject Arrow(string tag, float y){
		GameObject arrow = new GameObject("Arrow");
		arrow.tag = tag;
		arrow.transform.position = new Vector3(0, y, 0);
		arrow.AddComponent<ArrowScript>();
		arrow.SendMessage("OnEnable");
		arrow.SendMessage("Start");
		return arrow;
	}

	/// <summary>
	/// An unknown name gives x -1, where no button sits.
	/// </summary>
	public static Vector2 Button(string name) => new Vector2 { x = System.Array.IndexOf(buttons, name), y = 1 };
}
