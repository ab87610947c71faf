using UnityEngine;

/// <summary>
/// Absorbs player rockets that touch this object before they can reach anything behind it.
/// </summary>
public class coquepoderesr2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {	
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.name == "cohete(Clone)"){ //Para que el select del efecto de poder de 1 no colisione con el robot controlador.
			Destroy(other.gameObject);
		}
	}
}
