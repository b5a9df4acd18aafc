/*
 * Empty VehicleDrive subclass; Scenes puts it on Taxi_1.
 */
using UnityEngine;

public class Taxi : VehicleDrive {
}
