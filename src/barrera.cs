using UnityEngine;

/// <summary>
/// Boundary trigger that removes player rockets once they leave the play area.
/// </summary>
public class barrera : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
	
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.name == "cohete(Clone)"){ //Detecta que el cohete sale de los limites establecidos y lo elimina
			Destroy(other.gameObject);
		}
	}
}
