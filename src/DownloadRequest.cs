/*
 * Serializable record of one request: its type, coordinates, start date, location mode and
 * indexes, plus searchString and localCode.
 */
using System;

[Serializable]
public class DownloadRequest {
	public RequestTypes requestType;
	public float latitude;
	public float longitude;
	public float altitude;
	public DateTime startDateTime;
	public LocationMode locationMode;
	public int locationIndex;
	public int dayIndex;
	public int dayTimeIndex;
	public string searchString;
	public string localCode;

	public DownloadRequest() {
	}
}
