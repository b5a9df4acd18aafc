/*
 * Empty VehicleDrive subclass; Scenes puts it on AMBULANCE_1.
 */
using UnityEngine;

public class AmbulanceCar : VehicleDrive {
}
