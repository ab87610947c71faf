/*
 * Builds each level's objects in code and is handed to the engine as its level builder. Levels
 * other than 1 get a camera and a menu. Level 1 gets two robots, a sensor, a barrier, button
 * boxes, prefabs for projectiles, shields and effects, and ten life markers per robot, kept in
 * vidas1 and vidas2 for Quedan to count.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Las escenas de Unity, en código: 0, 2 y 3 el menú; 1 la batalla.
public static class Niveles {
	// Los marcadores de vida de cada robot.
	public static List<GameObject> vidas1, vidas2;

	public static void Construir (int nivel) {
		// The camera comes first because Boton converts pixels through Camera.main, which searches
		// the scene.
		new GameObject("Main Camera").AddComponent<Camera>();
		if (nivel != 1) {
			new GameObject("menu").AddComponent<gameover>();
			return;
		}
		var robot1 = Robot("Robot1", -4f).AddComponent<cotrolador>();
		var robot2 = Robot("Robot2", 4f).AddComponent<IAENEMY>();
		Caja("sensor", new Vector3(2f, -2f, 0f), 0.5f, 3f).AddComponent<balla>(); // balla lo pone delante de Robot2
		Caja("barrera", new Vector3(7.5f, 0f, 0f), 1f, 10f).AddComponent<barrera>();
		// Lo que pondría el inspector de Unity.
		robot1.botoni = Boton("izquierda");
		robot1.botond = Boton("derecha");
		robot1.botondispara = Boton("dispara");
		robot1.botonpatada = Boton("patada");
		robot1.botonescudo = Boton("escudo");
		robot1.poderdisparo = Proyectil("cohete");
		// As a prefab it stays out of the scene and only serves as the original for copies.
		robot1.poderescudo = Caja("poderescudo", new Vector3(), 3f, 4f, true);
		robot1.poderescudo.AddComponent<choquepoderesr1>();
		robot1.explosion1 = new GameObject("explosion1", true);
		robot1.sgolpe = new GameObject("sgolpe", true);
		robot1.selicoptero = new GameObject("selicoptero", true);
		robot2.podere = Proyectil("podere1");
		robot2.escudor2 = Caja("escudor2", new Vector3(), 3f, 4f, true);
		robot2.escudor2.AddComponent<coquepoderesr2>();
		robot2.explosion = new GameObject("explosion", true);
		robot2.sgolpe2 = new GameObject("sgolpe2", true);
		vidas1 = Marcadores(robot1, -6.6f);
		vidas2 = Marcadores(robot2, 2.2f);
	}

	/// <summary>
	/// Counts the markers still in the scene, since Destroy removes them from it.
	/// </summary>
	public static int Quedan (List<GameObject> vidas) { return vidas.Count(Engine.scene.Contains); }

	static GameObject Caja (string nombre, Vector3 lugar, float ancho, float alto, bool prefab = false) {
		var caja = new GameObject(nombre, prefab);
		caja.transform.position = lugar;
		caja.AddComponent<BoxCollider2D>().size = new Vector2(ancho, alto);
		return caja;
	}

	// De pie en el suelo: el drag lo para.
	static GameObject Robot (string nombre, float x) {
		var robot = Caja(nombre, new Vector3(x, -2f, 0f), 2f, 3f);
		// With dt 0.02, each step multiplies velocity by 1 − 10·0.02 = 0.8.
		robot.AddComponent<Rigidbody2D>().drag = 10f;
		robot.AddComponent<Animator>();
		return robot;
	}

	static GameObject Proyectil (string nombre) {
		var proyectil = Caja(nombre, new Vector3(), 0.5f, 0.5f, true);
		proyectil.AddComponent<Rigidbody2D>();
		return proyectil;
	}

	static GameObject Boton (string nombre) {
		// For example, izquierda (40, 40) maps to about (−6, −4.33): the camera sits at the
		// origin, and one pixel is 10/600 world units.
		return Caja(nombre, Camera.main.ScreenToWorldPoint(Juego.botones[nombre]), 1f, 1f);
	}

	// vida1 .. vida10 del script, arriba en la pantalla.
	static List<GameObject> Marcadores (MonoBehaviour script, float x) {
		var vidas = new List<GameObject>();
		for (int i = 1; i <= 10; i++) {
			var vida = new GameObject("vida" + i);
			vida.transform.position = new Vector3(x + i * 0.4f, 4.5f, 0f);
			// The script needs public fields vida1 to vida10, or GetField returns null.
			script.GetType().GetField("vida" + i).SetValue(script, vida);
			vidas.Add(vida);
		}
		return vidas;
	}
}
