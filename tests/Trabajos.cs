using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Un test por trabajo del juego, jugado como lo juega el usuario: las órdenes de play/ sobre sus niveles.
// Los scripts guardan estado en campos estáticos, así que estos tests van uno tras otro, en una clase.
public class Trabajos {
	// Una batalla nueva desde el menú, con las estáticas de los scripts como al abrir el juego.
	// La semilla fija las tiradas del enemigo; con 2 no se cubre del primer cohete.
	static void Batalla (int semilla = 2) {
		IAENEMY.poderenviado = false;
		IAENEMY.robot1patada = false;
		UnityEngine.Random.seed = semilla;
		Juego.Empezar();
		Juego.Orden("jugar");
	}

	static float X (string robot) { return GameObject.Find(robot).transform.position.x; }

	static int Hay (string nombre) { return Engine.scene.Count(g => g.name == nombre); }

	// La vida que hay detrás de los marcadores.
	static int Vida (string robot) {
		var script = GameObject.Find(robot).GetComponent<MonoBehaviour>();
		return (int)script.GetType().GetField("vida", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(script);
	}

	// En x, quieto.
	static void Poner (string robot, float x) {
		var t = GameObject.Find(robot).transform;
		t.position = new Vector3(x, t.position.y, 0f);
		t.rigidbody2D.velocity = new Vector2(0f, 0f);
	}

	[Fact]
	public void Menu () {
		Juego.Empezar();
		Assert.Equal(0, Engine.level);
		Juego.Orden("jugar");
		Assert.Equal(1, Engine.level);
		Juego.Empezar();
		Juego.Orden("salir");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void Mover () {
		Batalla();
		Juego.Orden("derecha 30");
		float derecha = X("Robot1") + 4f;
		Batalla();
		Juego.Orden("izquierda 30");
		float izquierda = -4f - X("Robot1");
		Assert.True(derecha > 1.5f * izquierda && izquierda > 0f);
		// Con Robot2 pegando al lado y sin escudo, derecha lo echa atrás.
		Batalla();
		Juego.Orden("espera 51");
		Poner("Robot1", X("Robot2") - 1f);
		Juego.Orden("espera");
		float x = X("Robot1");
		Juego.Orden("derecha 5");
		Assert.True(X("Robot1") < x - 1f);
		// Ya lejos de sus golpes, derecha avanza otra vez.
		Juego.Orden("espera");
		Poner("Robot1", x = X("Robot2") - 3f);
		Juego.Orden("derecha 5");
		Assert.True(X("Robot1") > x);
	}

	[Fact]
	public void Disparar () {
		Batalla();
		Juego.Orden("dispara 40");
		Assert.Equal(1, Hay("cohete(Clone)"));
		Juego.Orden("espera 10");
		Assert.Equal(0, Hay("cohete(Clone)"));
		Assert.Equal(1, Hay("explosion(Clone)"));
		Assert.True(X("Robot2") > 4f);
		Assert.Equal(480, Vida("Robot2"));
	}

	[Fact]
	public void Patada () {
		Batalla();
		Poner("Robot1", 1f);
		Juego.Orden("patada 51");
		Assert.Equal(500, Vida("Robot2"));
		Poner("Robot1", X("Robot2") - 1f);
		Juego.Orden("patada 30");
		Assert.Equal(495, Vida("Robot2"));
		// Sostenida pasado el ciclo de un segundo: otra patada, una sola.
		Juego.Orden("patada 30");
		Assert.Equal(490, Vida("Robot2"));
	}

	[Fact]
	public void Escudo () {
		Batalla();
		Juego.Orden("escudo 45");
		Assert.Equal(1, Hay("poderescudo(Clone)"));
		Assert.Equal(0, Hay("podere1(Clone)") + Hay("explosion1(Clone)"));
		Assert.Equal(-4f, X("Robot1"));
		Juego.Orden("espera 6");
		Poner("Robot1", X("Robot2") - 1f);
		Juego.Orden("escudo 20");
		Assert.Equal(500, Vida("Robot1"));
		// Sin escudo, los golpes de cerca cuestan.
		Juego.Orden("espera 10");
		Assert.Equal(495, Vida("Robot1"));
	}

	[Fact]
	public void Enemigo () {
		Batalla();
		Juego.Orden("espera 50");
		Assert.Equal(1, Hay("explosion1(Clone)"));
		Assert.True(X("Robot1") < -4f);
		Assert.Equal(480, Vida("Robot1"));
		Juego.Orden("espera 100");
		Assert.True(X("Robot2") < 4f);
	}

	[Fact]
	public void Aviso () {
		Batalla(7);
		Juego.Orden("dispara");
		Juego.Orden("espera 44");
		Assert.Equal(1, Hay("escudor2(Clone)"));
		Assert.Equal(0, Hay("cohete(Clone)") + Hay("explosion(Clone)"));
		Assert.Equal(500, Vida("Robot2"));
	}

	// Frame a frame, dos minutos a lo más, hasta que el robot baja de 0; cada 50 puntos es un marcador menos.
	static void HastaPerder (string robot, List<GameObject> vidas, Func<int, string> orden) {
		for (int f = 0; Vida(robot) >= 0; f++) {
			Assert.True(f < 6000);
			Assert.Equal(Math.Min(10, Vida(robot) / 50 + 1), Niveles.Quedan(vidas));
			Juego.Orden(orden(f));
		}
		Assert.Equal(0, Niveles.Quedan(vidas));
	}

	[Fact]
	public void Final () {
		Batalla();
		HastaPerder("Robot2", Niveles.vidas2, f => f % 50 == 0 ? "dispara" : "escudo");
		Juego.Orden("espera 145");
		Assert.Equal(1, Engine.level);
		Juego.Orden("espera 10");
		Assert.Equal(2, Engine.level);
		Batalla();
		HastaPerder("Robot1", Niveles.vidas1, f => "espera");
		Juego.Orden("espera 45");
		Assert.Equal(1, Engine.level);
		Juego.Orden("espera 10");
		Assert.Equal(3, Engine.level);
	}

	[Fact]
	public void Barrera () {
		Batalla();
		Poner("Robot1", 5f);
		Juego.Orden("dispara");
		Assert.Equal(1, Hay("cohete(Clone)"));
		Juego.Orden("espera 5");
		Assert.Equal(0, Hay("cohete(Clone)") + Hay("explosion(Clone)"));
	}
}
