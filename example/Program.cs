/*
 * Builds ovens 0 to 3 with the same settings and prints each contribution, then prints the light
 * level, its text and the points for sample pellet values.
 */
using System;
using Oven = PelletOven.PelletOven;

for (int n = 0; n < 4; n++)
{
    Oven oven = new Oven(n);
    oven.Time = 60;
    oven.Amount = 50;
    oven.Temperature = 40;
    Console.WriteLine("Oven " + n + " contribution: " + oven.getContribution());
}

foreach (int pellet in new int[] { -300, 0, 100, 250, 330 })
{
    double level = Oven.getLightLevel(pellet);
    Console.WriteLine("Pellet " + pellet + ": light level " + level + " (" + Oven.getLightLevelText(level) + "), points " + Oven.getPoints(pellet));
}
