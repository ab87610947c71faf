// Starts at the main menu and plays the taps read from standard input, one a line.
using System;
using UnityEngine;

Juego.Empezar();
Console.WriteLine(Juego.Pantalla());
string linea;
while (!Engine.quit && (linea = Console.ReadLine()) != null)
	Console.WriteLine(Juego.Orden(linea));
