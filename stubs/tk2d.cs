// Stand-in for 2D Toolkit: text is shown on the console.
using UnityEngine;

public class tk2dTextMesh : Component {
	public string text;

	public void Commit(){
		System.Console.WriteLine(text);
	}
}
