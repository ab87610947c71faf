using System;
using UnityEngine;

/// <summary>
/// Enemy robot driven by random rolls each second; shares state with the player controller through
/// static fields, so only one instance should exist.
/// </summary>
public class IAENEMY : MonoBehaviour {

	//JUEGO DE HEROES!
	//Este es la inteligencia artificial del enemigo
	
	//atributos colision
	public GameObject podere;
	public GameObject escudor2;
	public GameObject explosion;
	public GameObject sgolpe2;
	private float Tiempo;
	private bool nuevopoder = true;
	private Animator animacion;
	private GameObject controladorposition;
	private GameObject poder;
	private GameObject escudo;
	private GameObject explotar;
	private GameObject golpe2;
	/// <summary>
	/// Ten health markers each cover 50 points; vida10 goes below 450 and vida1 only once vida
	/// drops under 0.
	/// </summary>
	private int vida = 500; //La vida es de 500 es decir es 5 veces más fuerte que un personaje normal
	public GameObject vida1;
	public GameObject vida2;
	public GameObject vida3;
	public GameObject vida4;
	public GameObject vida5;
	public GameObject vida6;
	public GameObject vida7;
	public GameObject vida8;
	public GameObject vida9;
	public GameObject vida10;
	private float valor1;
	public static float x,y;
	public static bool poderenviado;
	private float cx,cy,dx,valor;
	private bool cubrio,escudoactivado,explotaractivado;
	public static bool robot1patada;
	private float valor2;
	private bool golpeactivado2;
	private float Tiempod;
	private bool robot2derrotado;
	private bool puntos;
	//FIN

	// Use this for initialization
	void Start () {
		animacion = GetComponent<Animator>(); //Cojo el componente animator que esta incorporado en este componente.
		controladorposition= GameObject.Find("Robot1"); //Capturo el controlador para saber cuando esta deslizando su dedo.
		cotrolador.golperobot2 = false; //El golpe de la batalla anterior no sigue en esta.
	}
	
	// Update is called once per frame
	void Update () {		
		//Dependiendo de la vida que tenga me eliminara las vidas para que disminuya la de el como vida y cuando pierda eliminara la vida 1 y en ese momento perderé la batalla
		if(vida<450){
			// Destroy runs again every frame once the threshold is passed; this relies on Destroy
			// tolerating an already destroyed or null object.
			Destroy(vida10);
		}
		if(vida<400){
			Destroy(vida9);
		}
		if(vida<350){
			Destroy(vida8);
		}
		if(vida<300){
			Destroy(vida7);
		}
		if(vida<250){
			Destroy(vida6);
		}
		if(vida<200){
			Destroy(vida5);
		}
		if(vida<150){
			Destroy(vida4);
		}
		if(vida<100){
			Destroy(vida3);
		}
		if(vida<50){
			Destroy(vida2);
		}
		if(vida<0){
			Destroy(vida1);
			animacion.SetBool("golpeado",false); //Pasamos a otra animación que es la de muerte
			animacion.SetBool("move",false);
			animacion.SetBool("golpe",false);
			animacion.SetBool("aderrotador2",true);
			// Counts up only while vida stays negative, so the scene loads about three seconds
			// after defeat.
			Tiempod+=1f * Time.deltaTime;
			robot2derrotado = true;
			if(Tiempod>=3f){ //Volvemos al menú principal
				Application.LoadLevel(2);
			}			
		}
		cotrolador.golperobot2 = false; //Solo pego mientras estoy a menos de 2, el golpe de abajo lo vuelve a activar cada frame.
		// Once defeated the robot stops updating position, rolling numbers or attacking.
		if(!robot2derrotado){
			//capturando variables de posición	
			x = this.transform.position.x; //Capturo variables de posición para mi y para el otro robot.
			y = this.transform.position.y;			
			cx = controladorposition.transform.position.x;
			cy = controladorposition.transform.position.y;			
			// Positive when this robot stands to the right of Robot1; every distance check below
			// assumes the enemy starts on the right.
			dx = x-cx; //Calculo la distancia entre este robot y el otro.
			if(escudoactivado){	//Me mantiene el escudo con el mismo movimiento que el robot.
				escudo.transform.position = new Vector2(x,y);
			}			
			//IAENEMIGO
			Tiempo+=1f * Time.deltaTime;
			// Tiempo is reset to 0 here, so this block runs about once per second and starts a new
			// decision cycle.
			if(Tiempo>=1 && Tiempo<2){
				animacion.SetBool("golpeado",false);
				animacion.SetBool("move",false);
				animacion.SetBool("golpe",false);
				// valor1 holds for the whole second and picks that cycle's behaviour: at most 0.3
				// fires, at least 0.4 may advance when far away.
				valor1 = UnityEngine.Random.value;//Ninguno de los 3 robot puede lanzar 2 poderes en un segundo, por lo que el poder tendra un tiempo reglamentario.
				// Each cycle gives one new projectile; the three fire paths below all check and
				// clear this flag.
				nuevopoder=true; //por ello si terminó su poder puede lanzar otro, desactivamos los efectos.
				Tiempo = 0f;
				Destroy(escudo);
				Destroy(explotar);
				explotaractivado = false;
				escudoactivado = false;
				cubrio = false;
				golpeactivado2 = false;
				puntos = false;
				Destroy(golpe2);
			}
			// Set by balla when a rocket reaches the sensor in front of this robot; it is cleared
			// only on the shield roll.
			if(poderenviado){ //Si el poder lanzado por el robot 1 llego hasta el controlador me activa el condicional para realizar la correcta ejecución de la IA.
				valor = UnityEngine.Random.value;
				// About 10% chance to shield per frame while the flag is set; any other roll
				// leaves the flag set so the roll repeats next frame.
				if(valor<=0.1f){
					animacion.SetBool("move",false);
					animacion.SetBool("dispara",false);
					if(!escudoactivado){
						escudo = (GameObject)Instantiate(escudor2, new Vector2(this.transform.position.x,this.transform.position.y), this.transform.rotation);			
						cubrio=true;
						escudoactivado=true;
					}
					poderenviado = false;
					cubrio = true;
				}
				//Si el numero es muy alto dispara
				if(valor>=0.8f){
					if(nuevopoder){
						poder = (GameObject)Instantiate(podere, new Vector2(this.transform.position.x-1f,this.transform.position.y+1f), this.transform.rotation);			
						// Negative x sends the projectile left toward the player; the y term uses
						// this robot's velocity, not the projectile's.
						poder.rigidbody2D.AddForce(new Vector2(-300, rigidbody2D.velocity.y));
						nuevopoder=false;
					}
				}
			}
			// Holds for any valor1 at or above 0.4 with a gap over 4 units; valor2 is rolled again
			// every frame, so walking and firing are probabilistic per frame.
			if(valor1>=0.4 && dx>4){ //Si el número es mayor que 0.4 y la distancia en los X es mayor que 4 podrá salir corriendo.
				valor2 = UnityEngine.Random.value;
				if(valor2<0.3f){ //Caminará normal o saldrá corriendo hacía el otro robot.
					// Tells the player controller this robot is walking rather than hitting, which
					// removes the pressure on the player.
					cotrolador.golperobot2 = false; //Cuando mando el golpe de corroboro que he utilizado la opción caminar normal.
					animacion.SetBool("move",true);
					rigidbody2D.AddForce(new Vector2(-30, rigidbody2D.velocity.y));
				}
				if(valor2>0.8f){ //Si el numero es mayor a 0.8f podrá disparar hacía el otro robot
					if(nuevopoder){
						poder = (GameObject)Instantiate(podere, new Vector2(this.transform.position.x-1f,this.transform.position.y+1f), this.transform.rotation);			
						poder.rigidbody2D.AddForce(new Vector2(-300, rigidbody2D.velocity.y));
						nuevopoder=false;
					}
				}			
			}
			//Si la distancia entre los robot es menor que 4 el robot golpeará de diferentes maneras.
			if(dx<4){
				animacion.SetBool("move",false);
				animacion.SetBool("golpe",true);
				if(dx<2){
					// The player controller reads this flag each frame and takes 5 points when its
					// shield is off.
					cotrolador.golperobot2 = true;
					if(!golpeactivado2){
						golpe2 = (GameObject)Instantiate(sgolpe2, new Vector2(this.transform.position.x,this.transform.position.y), this.transform.rotation);
					}					
					golpeactivado2 = true;
					if(robot1patada){ //Si el robot 2 recibe un golpe de patada del robot 1 recibirá el correspondiente daño.
						animacion.SetBool("golpeado",true);
						// puntos limits kick damage to 5 per one-second cycle, so a kick held for
						// the whole cycle costs only 5.
						if(!puntos){
							vida-=5;
						}
						puntos=true;
					}				
				}
			}
			// Values between 0.3 and 0.4 neither fire here nor advance, so the robot waits that
			// second.
			if(valor1<=0.3f){ //Este es el 30% de lanzar un poder.
				if(nuevopoder){ //Solo tiene 1 poder por segundo.
					poder = (GameObject)Instantiate(podere, new Vector2(this.transform.position.x-1f,this.transform.position.y+1f), this.transform.rotation);			
					poder.rigidbody2D.AddForce(new Vector2(-300, rigidbody2D.velocity.y));
					nuevopoder=false;
				}
			}
		}		
	}
	//Colisión del robot con el cohete para efecto de golpeado.
	void OnTriggerEnter2D(Collider2D other){
		// Matches the clone name Unity gives an instantiated prefab; renaming the rocket prefab
		// breaks this check.
		if(other.name == "cohete(Clone)"){
			// One explosion per one-second cycle; the cycle reset destroys it.
			if(!explotaractivado){ //Explosión para mostrar que se le ha dado ;)
				explotar = (GameObject)Instantiate(explosion, new Vector2(this.transform.position.x,this.transform.position.y), this.transform.rotation);
				explotaractivado = true;
			}
			Destroy(other.gameObject);			
			// Knocks the robot right, away from the player; each rocket costs 20 points. No shield
			// check here: the shield absorbs the rocket before it reaches the robot.
			rigidbody2D.AddForce(new Vector2(700, rigidbody2D.velocity.y));
			animacion.SetBool("move",false);
			animacion.SetBool("golpeado",true);
			vida-=20;
		}
	}
	//FIN
}
