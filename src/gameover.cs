using UnityEngine;

public class gameover : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
	}
	/// <summary>
	/// Menu drawn with the immediate GUI; the rectangles are fixed pixels and do not scale with
	/// screen size.
	/// </summary>
	void OnGUI(){
		GUI.contentColor = Color.yellow;
		// Overrides the yellow set just above, so the buttons are drawn in cyan.
		GUI.contentColor = Color.cyan;
		if(GUI.Button(new Rect(45,300,200,100),"Jugar")){ //Me marca la pulsación del botón jugar
			Application.LoadLevel(1);
		}
		if(GUI.Button(new Rect(45,500,200,100),"Salir")){ //Me corrobora la salida del juego
			Application.Quit();
		}
	}
}
