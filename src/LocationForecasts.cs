/*
 * Holds a place and its day forecasts; the constructor only sets the count to 5, and init then
 * creates the Location and that many initialised DayForecasts.
 */
using System;

[Serializable]
public class LocationForecasts {
	public Location location;
	public DayForecasts [] daysForecasts;
	public int numberOfDaysForecasts;

	//Constructor
	public LocationForecasts() {
		this.numberOfDaysForecasts=5; //Number of days with forecasts
	}

	//Init
	public virtual void init () {
		this.location=new Location();
		// Changing numberOfDaysForecasts after init leaves the array at its old size.
		this.daysForecasts=new DayForecasts[this.numberOfDaysForecasts];

		for(int i=0;i<daysForecasts.Length;i++){
			this.daysForecasts[i]=new DayForecasts();
			this.daysForecasts[i].init();
		}
	}
}
