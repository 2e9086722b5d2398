/*
 * These xUnit tests check oven contributions against formulas written out in each assertion, the
 * capping of settings at an optimum, oven 3's cut-off, and how a pellet value maps to a light
 * level, its text and its points.
 */
using System;
using Xunit;

namespace PelletOven.Tests
{
    public class PelletOvenTests
    {
        /// <summary>
        /// Sets all three settings before reading the contribution, so each call checks one
        /// complete configuration.
        /// </summary>
        private static double Contribution(int oven, int time, int amount, int temperature)
        {
            PelletOven pelletOven = new PelletOven(oven);
            pelletOven.Time = time;
            pelletOven.Amount = amount;
            pelletOven.Temperature = temperature;
            return pelletOven.getContribution();
        }

        /// <summary>
        /// The precision argument 12 means each product only has to agree to 12 decimal places, not
        /// bit for bit.
        /// </summary>
        [Fact]
        public void EachOvenTurnsItsScaledSettingsIntoItsContribution()
        {
            // oven 0: time 40 * 0.025 = 1.0, amount 40 * 0.1 = 4.0, temperature 40 * 0.02 = 0.8
            Assert.Equal(0.15 * 4.0 * 0.75 * 1.0 * Math.Sin(1.0) * Math.Sin(0.8), Contribution(0, 40, 40, 40), 12);
            // oven 1: 50 * 0.028 = 1.4, 5.0, 50 * 0.017 = 0.85
            Assert.Equal(0.081 * 5.0 * 1.4 * 0.85 * Math.Sin(0.98) * Math.Sin(1.6422), Contribution(1, 50, 50, 50), 12);
            // oven 2: 40 * 0.035 = 1.4, 5.0, 50 * 0.013 = 0.65
            Assert.Equal(0.074 * 5.0 * 1.4 * 0.65 * Math.Sin(0.84) * Math.Sin(1.3104), Contribution(2, 40, 50, 50), 12);
            // oven 3: 50 * 0.028 = 1.4, 5.0, 50 * 0.04 = 2.0; 1.4 * 2.0 = 2.8 is under the cut-off
            Assert.Equal(0.086 * 5.0 * 1.4 * 2.0 * Math.Sin(0.98) * Math.Sin(3.864), Contribution(3, 50, 50, 50), 12);
        }

        [Fact]
        public void SettingsPastTheOptimumCountAsTheOptimum()
        {
            // oven 0's optimums: time 2.1, amount 5.8, temperature 1.75
            Assert.Equal(0.15 * 5.8 * 0.75 * 2.1 * Math.Sin(2.1) * Math.Sin(3.675), Contribution(0, 1000, 1000, 1000), 12);
        }

        /// <summary>
        /// Expects exactly zero, since no precision is given; at 50, 50, 50 the product is 2.8 and
        /// the result stays nonzero.
        /// </summary>
        [Fact]
        public void OvenThreeGivesNothingPastTimeTimesTemperatureOf3_1()
        {
            // 50 * 0.028 = 1.4, 56 * 0.04 = 2.24; 1.4 * 2.24 = 3.136
            Assert.Equal(0, Contribution(3, 50, 50, 56));
        }

        /// <summary>
        /// Adjacent inputs such as -250 and -249, or 320 and 320.5, give different levels, so a
        /// shifted band edge fails here.
        /// </summary>
        [Theory]
        [InlineData(100, 5, "orange glow - MEDIUM")]
        [InlineData(-250, 1, "steam & bubbles - HIGH")]
        [InlineData(-249, 2, "steam & bubbles - MEDIUM")]
        [InlineData(-50, 3.1, "steam & bubbles - LOW")]
        [InlineData(0, 3.2, "dud")]
        [InlineData(270, 7, "white glow")]
        [InlineData(320, 9, "explosion - MEDIUM")]
        [InlineData(320.5, 10, "explosion - HIGH")]
        public void PelletGivesItsLightLevelAndText(double pellet, double level, string text)
        {
            Assert.Equal(level, PelletOven.getLightLevel(pellet));
            Assert.Equal(text, PelletOven.getLightLevelText(level));
        }

        [Fact]
        public void UnknownLightLevelIsInvalid()
        {
            // 3.5 is not among the levels the theory returns, so it gets the fallback text.
            Assert.Equal("INVALID LEVEL", PelletOven.getLightLevelText(3.5));
        }

        /// <summary>
        /// Points follow the pellet up to 200, then fall: 210 gives 170 and 300 gives 0, while -1
        /// gives 0.
        /// </summary>
        [Theory]
        [InlineData(150, 150)]
        [InlineData(-1, 0)]
        [InlineData(200, 200)]
        [InlineData(210, 170)]
        [InlineData(300, 0)]
        public void PelletGivesItsPoints(int pellet, int points)
        {
            Assert.Equal(points, PelletOven.getPoints(pellet));
        }
    }
}
