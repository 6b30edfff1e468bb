// The example: plays Unity's host part for the game's scenes on the stand-in engine.
// Usage: dotnet run --project example [build index], with one command a line on standard input.
using System;

Console.WriteLine(anfitrion.Empezar(args.Length > 0 ? int.Parse(args[0]) : 0));
string linea;
while (!anfitrion.terminado && (linea = Console.ReadLine()) != null)
    foreach (var salida in anfitrion.Ejecutar(linea)) Console.WriteLine(salida);
