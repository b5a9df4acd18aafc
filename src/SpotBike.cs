/*
 * Empty VehicleDrive subclass; Scenes puts it on Spot_Bike_1.
 */
using UnityEngine;

public class SpotBike : VehicleDrive {
}
