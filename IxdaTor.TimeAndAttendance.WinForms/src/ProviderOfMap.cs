/*
 * Selectable map tile providers, each given an explicit number from 0 through 10.
 */
namespace IxdaTor.TimeAndAttendance.WinForms {
	public enum ProviderOfMap {
		ArcGIS_World_Street_Map = 0,
		BingHybridMap = 1,
		BingMap = 2,
		GoogleHybridMap = 3,
		GoogleMap = 4,
		OpenCycleMap = 5,
		OpenStreetMap = 6,
		OviHybridMap = 7,
		OviMap = 8,
		WikiMapiaMap = 9,
		YandexMap = 10,
	}
}
