using UnityEngine;

/// <summary>
/// Player robot: reads on-screen buttons from touch or mouse, fires, kicks and shields, and tracks
/// its own health.
/// </summary>
public class cotrolador : MonoBehaviour {
	
	//JUEGO DE HEROES!
	//Este es el controlador de touch y onmouse.
	
	//atributos colision
	public GameObject explosion1;
	public GameObject botond;
	public GameObject botoni;	
	public GameObject selicoptero;
	public GameObject botondispara;
	public GameObject poderdisparo;
	public GameObject botonpatada;
	public GameObject botonescudo;
	public GameObject poderescudo;
	public GameObject sgolpe;
	private GameObject poder;
	private GameObject explosion;
	private GameObject sonidoelicoptero;
	private GameObject dispara;
	private GameObject patada;
	private GameObject escudo;
	private GameObject golpe;
	private GameObject explotar;
	private BoxCollider2D presionod;
	private BoxCollider2D presionoi;
	private BoxCollider2D presionodispara;
	private BoxCollider2D presionopatada;
	private BoxCollider2D presionoescudo;
	/// <summary>
	/// Same ten-marker scale as the enemy: one marker lost per 50 points, the last under 0.
	/// </summary>
	private int vida = 500; //La vida es de 500 es decir es 5 veces más fuerte que un personaje normal
	private Animator animacion;
	private float Tiempo,Tiempo2;
	private bool poderrobot;
	private bool robotpie;
	private bool sonidoelicoperocreado;
	private bool escudoactivado;
	private float x,y;
	private bool golpeactivado;
	private bool explotaractivado;
	public static bool golperobot2;
	private bool cubrio;
	private float Tiempod;
	private bool puntos;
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
	//FIN

	// Use this for initialization
	void Start () {
		//Capturo los componentes collider para poner en una variable y así comprobar en el OnMouse que es el boton que he pulsado.
		presionoescudo = botonescudo.GetComponent<BoxCollider2D>();
		presionod = botond.GetComponent<BoxCollider2D>();
		presionoi = botoni.GetComponent<BoxCollider2D>();
		presionodispara = botondispara.GetComponent<BoxCollider2D>();
		presionopatada = botonpatada.GetComponent<BoxCollider2D>();
		animacion = GetComponent<Animator>(); //Cojo el componente animator que esta incorporado en este componente.
	}
	
	// Update is called once per frame
	void Update () {
		//Capturando variables de posición
		x = this.gameObject.transform.position.x;
		y = this.gameObject.transform.position.y;
		// puntos caps this contact damage at 5 per one-second cycle; an active shield blocks it
		// fully.
		if(golperobot2&&!escudoactivado){ //Comprueba si el robot 1 está recibiendo golpes para perder vidas en el caso de no resguardarse, en caso de resguardarse no resta vida.
			animacion.SetBool("move",false);
			animacion.SetBool("golpeado",true);
			if(!puntos){
				vida-=5;
			}
			puntos=true;
		}
		if(escudoactivado){ //El escudo funciona a la misma velocidad del robot ya que funciona de la misma manera que una variable x e y con el código siguiente.
			escudo.transform.position = new Vector2(x,y);
		}
		// Input runs after the shield follows the robot and before the timers reset the frame's
		// flags.
		tocandopantalla();
		Tiempo+=1f * Time.deltaTime; //Cuando el tiempo que paso desde la última animación termina elimino el sonido del elicoptero, desactivo el disparo y por desactivar todo.
		// One-second cycle: re-arms firing and kicking and clears the kick flag the enemy reads.
		if(Tiempo>=1 && Tiempo<2){
			if(sonidoelicoperocreado){
				Destroy(sonidoelicoptero);
				sonidoelicoperocreado = false;
			}
			Tiempo = 0f;
			animacion.SetBool("dispara",false);
			poderrobot=false;
			robotpie=false;
			IAENEMY.robot1patada = false;
			Destroy(explotar);
			explotaractivado = false;
			animacion.SetBool("golpeado",false);			
			puntos=false;
			cubrio=false;
		}
		Tiempo2+=1f * Time.deltaTime;
		// Half-second cycle, so a shield or kick lasts at most 0.5 s before it must be pressed
		// again.
		if(Tiempo2>=0.5f){ //La patada, el escudo y el golpe se desactivan cada medio segundo.
			animacion.SetBool("patada",false);
			Destroy(escudo);
			escudoactivado=false;
			Destroy(golpe);
			golpeactivado=false;
			Tiempo2=0f;
		}
	}
	//Método para tocantes las teclas, saco numero de veces que se ha pulsado la pantalla para ver si es 1 vez o mas de 1 vez,
	//saco la posición donde a tocado con el dedo el usuario y después lo comparo con los collider de las teclas para entrar en el correspondiente condicional
	public void tocandopantalla() {
		//Dependiendo de la vida que tenga me eliminara las vidas para que disminuya la de el como vida y cuando pierda eliminara la vida 1 y en ese momento perderé la batalla
		if(vida<450){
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
			Tiempod+=1f * Time.deltaTime;
			// Loads the defeat scene after one second; the window up to 3 s covers the frames
			// before the load takes effect.
			if(Tiempod>=1f && Tiempod< 3f){ //En caso de perder paramos unos segundos y volvemos al menú principal.
				Application.LoadLevel(3);
			}
		}
		// Always 0 here, so move is reset every frame and only stays on while a move button is
		// held.
		int cuenta1 = 0;
		if(cuenta1==0){
			animacion.SetBool("move",false);
		}
		// Counts fingers still on the screen; ended or cancelled touches are ignored.
		foreach(Touch touch in Input.touches){ //Para evitar problemas de que algún dedo deje pulsado la pantalla miro que algún dedo no se estè moviendo, he dejado este código insertado para que recuerde siempre que otro código que un usuario puede
			if(touch.phase != TouchPhase.Canceled && touch.phase != TouchPhase.Ended){ //dejar la pantalla presionada con su dedo por holguza o por algún motivo, por ello este método:
				cuenta1++;
			}
		}
		//pongo la || ya que me interesa que si no he pulsado bien y es un ratón me tendrá en cuenta esta posibilidad para realizar la siguiente rutina de instrucciones
		if (cuenta1>0 || Input.GetMouseButton(0)){ //llamo al input que me detecta el toque del dedo, al igual que un casting si es ratón lo convertirá en Vector3 toda esta información
			// Input.mousePosition is used for touches too, relying on Unity mapping the first
			// touch to the mouse position.
			Vector3 mouseTouchPos = Camera.main.ScreenToWorldPoint (Input.mousePosition); //Me saco la posición en la pantalla, y además hago u casting Touch->Mouse, para hacer corresponder la posición de la pantalla(Layar 2D X,Y)
			Vector2 lugartocado = new Vector2(mouseTouchPos.x, mouseTouchPos.y); //con la camara.
			bool colisiontranquilidadd = presionod.OverlapPoint(lugartocado); //me comprueba si con el vector lugartocado sabiendo donde tengo mi collider me indica se ha dado o no
			bool colisiontranquilidadi = presionoi.OverlapPoint(lugartocado); //y me retorna al colisiontranquilidadd sendo true en caso de coincidencia en las coordenadas de toque y el collider
			bool colisiontranquilidaddispara = presionodispara.OverlapPoint(lugartocado); //y false en caso de no coincidir.
			bool colisiontranquilidadescudo = presionoescudo.OverlapPoint(lugartocado); //El condicional que implica la acción del escudo.
			bool colisiontranquilidadpatada = presionopatada.OverlapPoint(lugartocado); //El condicional que implica la acción de la patada.
			// The escudoactivado check stops a held finger from spawning a new shield every frame.
			if (colisiontranquilidadescudo&&!escudoactivado){ //El condicional para la pulsación de escudo que hace que se ejecuten acciones si entro.
				animacion.SetBool("move",false);
				animacion.SetBool("dispara",false);
				animacion.SetBool("robotpatada",false);
				animacion.SetBool("escudo",true);
				cubrio = true; //cubrio activado por si el otro robot golpea mientras activo el escudo.
				escudo = (GameObject)Instantiate(poderescudo, new Vector2(this.gameObject.transform.position.x,this.gameObject.transform.position.y), this.gameObject.transform.rotation);			
				escudoactivado=true;
				cubrio = true;
			}
			if(colisiontranquilidadpatada&&!robotpie){ //El condicional para la pulsación de patada que hace que se ejecuten acciones si entro.
				animacion.SetBool("patada",true);
				if(!golpeactivado){
					golpe = (GameObject)Instantiate(sgolpe, new Vector2(this.gameObject.transform.position.x,this.gameObject.transform.position.y), this.gameObject.transform.rotation);
					golpeactivado=true;
				}
				robotpie=true;
				// The enemy reads this to take kick damage; it is cleared at the next one-second
				// reset.
				IAENEMY.robot1patada = true;
			}
			if(colisiontranquilidadd){ //El condicional para la pulsación del botón derecho que hace que se ejecuten acciones si entro.
				// While the enemy is hitting, moving right is blocked and, when not shielded,
				// pushes the robot back.
				if(!golperobot2){ //Identifica si el otro robot está pegando
					animacion.SetBool("move",true);
					// Right push is 25 against 15 to the left, so retreating is slower than
					// advancing.
					rigidbody2D.AddForce(new Vector2(25, rigidbody2D.velocity.y));
					if(!sonidoelicoperocreado){
						sonidoelicoptero = (GameObject)Instantiate(selicoptero, new Vector2(this.gameObject.transform.position.x-2f,this.gameObject.transform.position.y), this.gameObject.transform.rotation);
						sonidoelicoperocreado=true;
					}
				}else{ //Si me pega se queda parado durante el frame
					if(!cubrio){ //Y si no me he cubierto me duelo de un golpe en caso de estar cubierto todas las veces me pegue no me da le daño.
						animacion.SetBool("move",false);
						animacion.SetBool("golpeado",true);
						rigidbody2D.AddForce(new Vector2(-500, rigidbody2D.velocity.y));
					}
				}
			}
			if(colisiontranquilidadi){ //El condicional para la pulsación del botón izquierdo que hace que se ejecuten acciones si entro.
				animacion.SetBool("move",true);
				rigidbody2D.AddForce(new Vector2(-15, rigidbody2D.velocity.y));
				if(!sonidoelicoperocreado){
					sonidoelicoptero = (GameObject)Instantiate(selicoptero, new Vector2(this.gameObject.transform.position.x-2f,this.gameObject.transform.position.y), this.gameObject.transform.rotation);
					sonidoelicoperocreado=true;
				}
			}
			// poderrobot allows one shot per one-second cycle however long the button is held.
			if(colisiontranquilidaddispara&&!poderrobot){ //El condicional para la pulsación del disparo que hace que se ejecuten acciones si entro.
				animacion.SetBool("move",false);
				animacion.SetBool("dispara",true);
				poder = (GameObject)Instantiate(poderdisparo, new Vector2(this.gameObject.transform.position.x+1.5f,this.gameObject.transform.position.y+1f), this.gameObject.transform.rotation);			
				// Positive x sends the rocket right toward the enemy, mirroring the enemy's -300.
				poder.rigidbody2D.AddForce(new Vector2(300, rigidbody2D.velocity.y));
				poderrobot=true;
			}
		}
	}
	//Colisión del robot con el poder del otro robot para efecto de golpeado.
	void OnTriggerEnter2D(Collider2D other){
		// Explosion shown once per cycle; knockback always applies, but damage only when not
		// shielded.
		if(other.name == "podere1(Clone)"){ //Detecto que el poder del robot impacto contra mi.
			if(!explotaractivado){ //Por lo que aparece una explosión en donde me ha dado, pero solo una explosión en una explosión si me vuelve a dar el efecto choque con empuje sigue apareciendo.
				explotar = (GameObject)Instantiate(explosion1, new Vector2(this.gameObject.transform.position.x+1.5f,this.gameObject.transform.position.y+1f), this.gameObject.transform.rotation);
				explotaractivado = true;
			}			
			Destroy(other.gameObject); //Destruyo el poder
			if(!cubrio){ //Si el robot no estaba cubierto pierde vidas.
				animacion.SetBool("move",false);
				animacion.SetBool("golpeado",true);
				vida-=20;
			}			
			rigidbody2D.AddForce(new Vector2(-700, rigidbody2D.velocity.y));
		}
	}
	//FIN
}
