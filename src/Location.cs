/*
 * A serializable place: coordinates, altitude, a name that is empty by default and a validName
 * flag.
 */
using System;

[Serializable]
public class Location {
	public float latitude;
	public float longitude;
	public float altitude;
	public string name = string.Empty;
	public bool validName;
}
