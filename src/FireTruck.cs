/*
 * VehicleDrive subclass that adds only a public AheadPlayer flag; it goes on FIRE_TRUCK_1.
 */
using UnityEngine;

public class FireTruck : VehicleDrive {

	public bool AheadPlayer;
}
