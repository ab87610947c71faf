using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Las órdenes del jugador: un dedo sobre un botón durante unos frames, y lo que muestra la pantalla.
public static class Juego {
	// Puntos de los botones en píxeles: los del menú en el centro de los Rect de gameover, los de la batalla abajo.
	public static readonly Dictionary<string, Vector3> botones = new Dictionary<string, Vector3> {
		{ "jugar", new Vector3(145, 250, 0) }, { "salir", new Vector3(145, 50, 0) },
		{ "izquierda", new Vector3(40, 40, 0) }, { "derecha", new Vector3(300, 40, 0) },
		{ "dispara", new Vector3(740, 40, 0) }, { "patada", new Vector3(520, 40, 0) }, { "escudo", new Vector3(630, 40, 0) }
	};

	public static void Empezar () {
		Engine.quit = false;
		Engine.levels = Niveles.Construir;
		Engine.Load(0);
	}

	// "boton N": el dedo sobre ese botón N frames (1 si falta); "espera N": N frames sin dedo.
	public static string Orden (string linea) {
		var partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		int n = 1;
		if (partes.Length == 0 || partes.Length > 2 || partes[0] != "espera" && !botones.ContainsKey(partes[0]) || partes.Length == 2 && !int.TryParse(partes[1], out n))
			return "orden desconocida: " + linea;
		Input.Press(partes[0] == "espera" ? null : botones[partes[0]]);
		for (int i = 0; i < n && !Engine.quit; i++) Engine.Frame();
		Input.Press(null);
		return Pantalla();
	}

	// El nivel y, en la batalla, el x de cada robot, los marcadores que le quedan y los demás objetos.
	public static string Pantalla () {
		if (Engine.level != 1) return "nivel " + Engine.level + ": jugar, salir";
		var otros = Engine.scene.Where(g => g.name.EndsWith("(Clone)")).Select(g => g.name);
		return "nivel 1" + Robot("Robot1", Niveles.vidas1) + Robot("Robot2", Niveles.vidas2) + " |" + string.Concat(otros.Select(o => " " + o));
	}

	static string Robot (string nombre, List<GameObject> vidas) {
		return " | " + nombre + " x=" + GameObject.Find(nombre).transform.position.x.ToString("0.00") + " vidas=" + Niveles.Quedan(vidas);
	}
}
