/*
 * Models an oven whose integer settings Time, Amount and Temperature are each scaled and capped
 * per oven, then combined by an oven-specific formula into a contribution. Static helpers map a
 * pellet value to a light level, turn that level into a label, and score a pellet value as points.
 * OvenNumber indexes all six per-oven arrays, so it must be 0 to 3. getLightLevelText is keyed to
 * the exact levels getLightLevel returns.
 */
using System;
    

namespace PelletOven
{
    public class PelletOven
    {
        public int Time, Amount, Temperature;
        public int OvenNumber;

        /// <summary>
        /// Each vals/opts pair holds, per oven, the factor applied to one setting and the cap on
        /// the scaled result.
        /// </summary>
        private double[] time_vals, time_opts;
        private double[] amt_vals, amt_opts;
        private double[] temp_vals, temp_opts;

        public PelletOven(int newnum)
    	{
   		OvenNumber = newnum;
		Time = Amount = Temperature = 0;

		//Time options
		time_vals = new double[4];
		time_vals[0] = 0.025;
		time_vals[1] = 0.028;
		time_vals[2] = 0.035;
		time_vals[3] = 0.028;
		time_opts = new double[4];
		time_opts[0] = 2.1;
		time_opts[1] = 2.0;
		time_opts[2] = 3.0;
		time_opts[3] = 2.5;

		//Amount options
		amt_vals = new double[4];
		amt_vals[0] = 0.100;
		amt_vals[1] = 0.100;
		amt_vals[2] = 0.100;
		amt_vals[3] = 0.100;
		amt_opts = new double[4];
		amt_opts[0] = 5.8;
		amt_opts[1] = 7.4;
		amt_opts[2] = 6.0;
		amt_opts[3] = 8.2;

		//Temperature options
		temp_vals = new double[4];
		temp_vals[0] = 0.02;
		temp_vals[1] = 0.017;
		temp_vals[2] = 0.013;
		temp_vals[3] = 0.04;
		temp_opts = new double[4];
		temp_opts[0] = 1.75;
		temp_opts[1] = 1.1;	
		temp_opts[2] = 0.9;
		temp_opts[3] = 3.5;

	}

	public double getContribution()
	{

		double retVal = 0;

		double temp_time=0, temp_amt=0, temp_temp=0;
	
		temp_time = Time * time_vals[OvenNumber];
		temp_amt = Amount * amt_vals[OvenNumber];
		temp_temp = Temperature * temp_vals[OvenNumber];
	
		// Subtracting the excess sets the value to the cap: for oven 0, Time 100 scales to 2.5 and
		// is cut to 2.1.
		if(temp_time > time_opts[OvenNumber])
			temp_time -= (temp_time - time_opts[OvenNumber]);
		if(temp_amt > amt_opts[OvenNumber])
			temp_amt -= (temp_amt - amt_opts[OvenNumber]);
		if(temp_temp > temp_opts[OvenNumber])
			temp_temp -= (temp_temp - temp_opts[OvenNumber]);
		
		// An OvenNumber outside 0 to 3 has already failed at the array lookups above, so no
		// default case is reached.
		switch(OvenNumber) {
		case 0:
			retVal = 0.15 * temp_amt * 0.75 * temp_time * Math.Sin(temp_time) * Math.Sin(temp_time * temp_temp);
			break;
		case 1:
			retVal = 0.081 * temp_amt * temp_time * temp_temp * Math.Sin(0.7 * temp_time) * Math.Sin(1.38 * temp_time * temp_temp);
			break;
		case 2:
			retVal = 0.074 * temp_amt * temp_time * temp_temp * Math.Sin(0.6 * temp_time) * Math.Sin(1.44 * temp_time * temp_temp);
			break;
		case 3:
			// Oven 3 contributes nothing once the capped time-temperature product exceeds 3.1.
			if(temp_time * temp_temp > 3.1)
			    retVal = 0;
			else
		            retVal = 0.086 * temp_amt * temp_time * temp_temp * Math.Sin(0.7 * temp_time) * Math.Sin(1.38 * temp_time * temp_temp);
			break;
		}
		
		return retVal;

	}

	/// <summary>
	/// Bands have inclusive upper bounds, so 74 gives 4 and 74.5 gives 5. NaN matches no branch and
	/// returns 0.
	/// </summary>
	public static double getLightLevel(double pellet) {

		double retVal = 0;

		if(pellet <= 0) {
			if(pellet <= -250)
				retVal = 1;
			else if(pellet > -250 && pellet <= -150)
				retVal = 2;
			else if(pellet > -150 && pellet <= -50)
				retVal = 3.1;
			else if(pellet > -50 && pellet <= 0)
				retVal = 3.2;
		} else if(pellet > 0 && pellet <= 270) {
			if(pellet > 0 && pellet <= 74)
				retVal = 4;
			else if(pellet > 74 && pellet <= 149)
				retVal = 5;
			else if(pellet > 149 && pellet <= 209)
				retVal = 6;
			else if(pellet > 209 && pellet <= 270)
				retVal = 7;
		} else if(pellet > 270) {
			if(pellet > 270 && pellet <= 295)
				retVal = 8;
			else if(pellet > 295 && pellet <= 320)
				retVal = 9;
			else if(pellet > 320)
				retVal = 10;
		}


		return retVal;

	}

	public static string getLightLevelText(double LightLevel) {

		// Multiplying by ten keeps levels 3.1 and 3.2 apart as 31 and 32. Truncation sends any
		// other value, including 0, to INVALID LEVEL.
		int temp = (int)(LightLevel * 10);

		switch(temp) {
		case 10:
			return "steam & bubbles - HIGH";
		case 20:
			return "steam & bubbles - MEDIUM";
		case 31:
			return "steam & bubbles - LOW";
		case 32:
			return "dud";
		case 40:
			return "orange glow - LOW";
		case 50:
			return "orange glow - MEDIUM";
		case 60:
			return "orange glow - HIGH";
		case 70:
			return "white glow";
		case 80:
			return "explosion - LOW";
		case 90:
			return "explosion - MEDIUM";
		case 100:
			return "explosion - HIGH";
		default:
			return "INVALID LEVEL";
		}

	}

        public static int getPoints(int pellet)
        {

            int retVal = 0;

            if (pellet < 0)
            {
                retVal = 0;
            }
            else if (pellet > 200)
            {
                // Above 200, each extra point costs four: 210 gives 170, 266 gives 2, and 267 or
                // more clamps to 0.
                retVal = pellet - (pellet - 200) * 4;
                if (retVal < 0)
                    retVal = 0;
            }
            else
            {
                retVal = pellet;
            }

            return retVal;

        }

    }
}
