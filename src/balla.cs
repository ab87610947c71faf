using UnityEngine;

/// <summary>
/// Sensor kept two units in front of the enemy; a rocket touching it tells the enemy one is coming.
/// </summary>
public class balla : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {		
		gameObject.transform.position = new Vector2(IAENEMY.x-2f,IAENEMY.y);
	}
	void OnTriggerEnter2D(Collider2D other){
		if(other.name == "cohete(Clone)"){
			// The sensor does not destroy the rocket, so it can still reach the enemy's body.
			IAENEMY.poderenviado = true;
		}
	}
}
