using UnityEngine;

/// <summary>
/// Removes enemy projectiles that touch this object so they do not linger in the scene.
/// </summary>
public class choquepoderesr1 : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
	}
	void OnTriggerEnter2D(Collider2D other){
		// Matching on the clone name means only instantiated podere1 prefabs are removed.
		if(other.name == "podere1(Clone)"){ //Detecto que el poder del robot creado para efecto de uso de poderes choca con el controlador
			Destroy(other.gameObject); //y desaparesca
		}
	}
}
