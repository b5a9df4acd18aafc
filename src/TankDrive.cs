/*
 * Empty VehicleDrive subclass; Scenes puts it on the Tank vehicle.
 */
using UnityEngine;

public class TankDrive : VehicleDrive {
}
